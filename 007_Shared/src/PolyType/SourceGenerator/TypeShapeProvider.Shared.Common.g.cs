#pragma warning disable

using PolyType;
using PolyType.Abstractions;
using PolyType.SourceGenModel;
using PolyType.Utilities;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        private IMethodShape __CreateMethod_IApiHub_176_HandlingUnitType_GetPreviousAsync()
        {
            return new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])>, global::Shared.Common.Entities.HandlingUnitType>
            {
                Name = "HandlingUnitType_GetPreviousAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = HandlingUnitType,
                ParametersFactory = __CreateMethodParameters_IApiHub_176,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,  null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])>((default, default, default), 3, 1),
                MethodInvoker = static (svc, state) => svc.HandlingUnitType_GetPreviousAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3),
            };
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_176()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])>, global::System.Guid>
                {
                    Position = 0,
                    Name = "currentId",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static state => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,  null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])>, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>>
                {
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>)null!,
                    Getter = static state => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,  null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, string[])>, string[]>
                {
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (string[])null!,
                    Getter = static state => state.Arguments.Item3,
                    Setter = static (ref state, value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,  null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[2],
                },
            ];
        }

        private IMethodShape __CreateMethod_IApiHub_177_HandlingUnitType_AddAsync()
        {
            return new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType>, global::System.Guid>
            {
                Name = "HandlingUnitType_AddAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_177,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnitType_AddAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,  null, [typeof(global::Shared.Common.Entities.HandlingUnitType)], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType>(default!, 1, 1),
                MethodInvoker = static (svc, state) => svc.HandlingUnitType_AddAsync(state.Arguments),
            };
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_177()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType>, global::Shared.Common.Entities.HandlingUnitType>
                {
                    Position = 0,
                    Name = "handlingUnitType",
                    ParameterType = HandlingUnitType,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = (global::Shared.Common.Entities.HandlingUnitType)null!,
                    Getter = static state => state.Arguments,
                    Setter = static (ref state, value) => state.Arguments = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnitType_AddAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,  null, [typeof(global::Shared.Common.Entities.HandlingUnitType)], null)?.GetParameters()[0],
                },
            ];
        }

        private IMethodShape __CreateMethod_IApiHub_178_HandlingUnitType_UpdateAsync()
        {
            return new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType>, global::System.Guid>
            {
                Name = "HandlingUnitType_UpdateAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_178,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnitType_UpdateAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,  null, [typeof(global::Shared.Common.Entities.HandlingUnitType)], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType>(default!, 1, 1),
                MethodInvoker = static (svc, state) => svc.HandlingUnitType_UpdateAsync(state.Arguments),
            };
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_178()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType>, global::Shared.Common.Entities.HandlingUnitType>
                {
                    Position = 0,
                    Name = "handlingUnitType",
                    ParameterType = HandlingUnitType,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = (global::Shared.Common.Entities.HandlingUnitType)null!,
                    Getter = static state => state.Arguments,
                    Setter = static (ref state, value) => state.Arguments = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnitType_UpdateAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,  null, [typeof(global::Shared.Common.Entities.HandlingUnitType)], null)?.GetParameters()[0],
                },
            ];
        }

        private IMethodShape __CreateMethod_IApiHub_179_HandlingUnitType_DeleteAsync()
        {
            return new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType>, bool>
            {
                Name = "HandlingUnitType_DeleteAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_179,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnitType_DeleteAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,  null, [typeof(global::Shared.Common.Entities.HandlingUnitType)], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType>(default!, 1, 1),
                MethodInvoker = static (svc, state) => svc.HandlingUnitType_DeleteAsync(state.Arguments),
            };
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_179()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType>, global::Shared.Common.Entities.HandlingUnitType>
                {
                    Position = 0,
                    Name = "handlingUnitType",
                    ParameterType = HandlingUnitType,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = (global::Shared.Common.Entities.HandlingUnitType)null!,
                    Getter = static state => state.Arguments,
                    Setter = static (ref state, value) => state.Arguments = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnitType_DeleteAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,  null, [typeof(global::Shared.Common.Entities.HandlingUnitType)], null)?.GetParameters()[0],
                },
            ];
        }

        private IMethodShape __CreateMethod_IApiHub_180_Inventory_GetStockLevelsAsync()
        {
            return new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::Shared.Common.Filters.InventoryFilter, bool, bool)>, List<global::Shared.Common.ValueObjects.StockLevel>>
            {
                Name = "Inventory_GetStockLevelsAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_StockLevel,
                ParametersFactory = __CreateMethodParameters_IApiHub_180,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Inventory_GetStockLevelsAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,  null, [typeof(global::Shared.Common.Filters.InventoryFilter), typeof(bool), typeof(bool)], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::Shared.Common.Filters.InventoryFilter, bool, bool)>((default, true, true), 3, 0),
                MethodInvoker = static (svc, state) => svc.Inventory_GetStockLevelsAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3),
            };
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_180()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(global::Shared.Common.Filters.InventoryFilter, bool, bool)>, global::Shared.Common.Filters.InventoryFilter>
                {
                    Position = 0,
                    Name = "filter",
                    ParameterType = InventoryFilter,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (global::Shared.Common.Filters.InventoryFilter)null!,
                    Getter = static state => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Inventory_GetStockLevelsAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::Shared.Common.Filters.InventoryFilter), typeof(bool), typeof(bool)], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::Shared.Common.Filters.InventoryFilter, bool, bool)>, bool>
                {
                    Position = 1,
                    Name = "includeNegative",
                    ParameterType = Boolean,
                    Kind = ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (bool)true,
                    Getter = static state => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Inventory_GetStockLevelsAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::Shared.Common.Filters.InventoryFilter), typeof(bool), typeof(bool)], null)?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::Shared.Common.Filters.InventoryFilter, bool, bool)>, bool>
                {
                    Position = 2,
                    Name = "useOperationalUom",
                    ParameterType = Boolean,
                    Kind = ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (bool)true,
                    Getter = static state => state.Arguments.Item3,
                    Setter = static (ref state, value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Inventory_GetStockLevelsAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::Shared.Common.Filters.InventoryFilter), typeof(bool), typeof(bool)], null)?.GetParameters()[2],
                },
            ];
        }

        private IMethodShape __CreateMethod_IApiHub_181_Inventory_GetHandlingUnitsInLocationAsync()
        {
            return new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid, global::System.Guid?, string[])>, List<global::Shared.Common.Entities.HandlingUnit>>
            {
                Name = "Inventory_GetHandlingUnitsInLocationAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_HandlingUnit,
                ParametersFactory = __CreateMethodParameters_IApiHub_181,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Inventory_GetHandlingUnitsInLocationAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,  null, [typeof(global::System.Guid), typeof(global::System.Guid?), typeof(string[])], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid, global::System.Guid?, string[])>((default, default, default), 3, 1),
                MethodInvoker = static (svc, state) => svc.Inventory_GetHandlingUnitsInLocationAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3),
            };
        }
    }
}
