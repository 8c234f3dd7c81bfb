namespace PolyType.SourceGenerator
{
    using global::System;
    using global::System.Reflection;
    using global::PolyType.Abstractions;
    using global::PolyType.ReflectionProvider;
    using global::PolyType.SourceGenModel;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    internal sealed partial class TypeShapeProvider_Shared_Common :
        SourceGenTypeShapeProvider
    {
        public ITypeShape<global::System.String[]> Array_String { get; }
        public ITypeShape<global::System.Guid> Guid { get; }
        public ITypeShape<global::Shared.Interfaces.IApiHub> IApiHub { get; }
        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>> List_SerializableOrderCriterion { get; }
        public ITypeShape<global::Shared.Common.SerializableOrderCriterion> SerializableOrderCriterion { get; }
        public ITypeShape<global::Shared.Common.Entities.User> User { get; }

        private IParameterShape[] __CreateMethodParameters_IApiHub_399()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> a0, global::System.String[] a1)>, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>>
                {
                    Position = 0,
                    Name = "orderCriteria",
                    ParameterType = this.List_SerializableOrderCriterion,
                    Kind = ParameterKind.RegularParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>)!,
                    Getter = static state => state.Arguments.a0,
                    Setter = static (ref state, value) => state.Arguments.a0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("User_GetFirstAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static,null,new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) },null)?.GetParameters()[0],
                },

                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> a0, global::System.String[] a1)>, global::System.String[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.RegularParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.String[])!,
                    Getter = static state => state.Arguments.a1,
                    Setter = static (ref state, value) => state.Arguments.a1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("User_GetFirstAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static,null,new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) },null)?.GetParameters()[1],
                },
            ];
        }

        private IMethodShape __CreateMethod_IApiHub_400_User_GetLastAsync()
        {
            return new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> a0, global::System.String[] a1)>, global::Shared.Common.Entities.User>
            {
                Name = "User_GetLastAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.User,
                ParametersFactory = __CreateMethodParameters_IApiHub_400,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("User_GetLastAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static,null,new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) },null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> a0, global::System.String[] a1)>((default,default), 2, 0),
                MethodInvoker = static (instance, state, ct) => instance.User_GetLastAsync(state.Arguments.a0, state.Arguments.a1),
            };
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_400()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> a0, global::System.String[] a1)>, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>>
                {
                    Position = 0,
                    Name = "orderCriteria",
                    ParameterType = this.List_SerializableOrderCriterion,
                    Kind = ParameterKind.RegularParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>)!,
                    Getter = static state => state.Arguments.a0,
                    Setter = static (ref state, value) => state.Arguments.a0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("User_GetLastAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static,null,new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) },null)?.GetParameters()[0],
                },

                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> a0, global::System.String[] a1)>, global::System.String[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.RegularParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.String[])!,
                    Getter = static state => state.Arguments.a1,
                    Setter = static (ref state, value) => state.Arguments.a1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("User_GetLastAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static,null,new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) },null)?.GetParameters()[1],
                },
            ];
        }

        private IMethodShape __CreateMethod_IApiHub_401_User_GetNextAsync()
        {
            return new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid a0, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> a1, global::System.String[] a2)>, global::Shared.Common.Entities.User>
            {
                Name = "User_GetNextAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.User,
                ParametersFactory = __CreateMethodParameters_IApiHub_401,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("User_GetNextAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static,null,new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) },null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid a0, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> a1, global::System.String[] a2)>((default,default,default), 3, 1),
                MethodInvoker = static (instance, state, ct) => instance.User_GetNextAsync(state.Arguments.a0, state.Arguments.a1, state.Arguments.a2),
            };
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_401()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid a0, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> a1, global::System.String[] a2)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "currentId",
                    ParameterType = this.Guid,
                    Kind = ParameterKind.RegularParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static state => state.Arguments.a0,
                    Setter = static (ref state, value) => state.Arguments.a0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("User_GetNextAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static,null,new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) },null)?.GetParameters()[0],
                },

                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid a0, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> a1, global::System.String[] a2)>, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>>
                {
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = this.List_SerializableOrderCriterion,
                    Kind = ParameterKind.RegularParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>)!,
                    Getter = static state => state.Arguments.a1,
                    Setter = static (ref state, value) => state.Arguments.a1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("User_GetNextAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static,null,new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) },null)?.GetParameters()[1],
                },

                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid a0, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> a1, global::System.String[] a2)>, global::System.String[]>
                {
                    Position = 2,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.RegularParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.String[])!,
                    Getter = static state => state.Arguments.a2,
                    Setter = static (ref state, value) => state.Arguments.a2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("User_GetNextAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static,null,new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) },null)?.GetParameters()[2],
                },
            ];
        }

        private IMethodShape __CreateMethod_IApiHub_402_User_GetPreviousAsync()
        {
            return new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid a0, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> a1, global::System.String[] a2)>, global::Shared.Common.Entities.User>
            {
                Name = "User_GetPreviousAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.User,
                ParametersFactory = __CreateMethodParameters_IApiHub_402,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("User_GetPreviousAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static,null,new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) },null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid a0, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> a1, global::System.String[] a2)>((default,default,default), 3, 1),
                MethodInvoker = static (instance, state, ct) => instance.User_GetPreviousAsync(state.Arguments.a0, state.Arguments.a1, state.Arguments.a2),
            };
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_402()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid a0, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> a1, global::System.String[] a2)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "currentId",
                    ParameterType = this.Guid,
                    Kind = ParameterKind.RegularParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static state => state.Arguments.a0,
                    Setter = static (ref state, value) => state.Arguments.a0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("User_GetPreviousAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static,null,new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) },null)?.GetParameters()[0],
                },

                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid a0, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> a1, global::System.String[] a2)>, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>>
                {
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = this.List_SerializableOrderCriterion,
                    Kind = ParameterKind.RegularParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>)!,
                    Getter = static state => state.Arguments.a1,
                    Setter = static (ref state, value) => state.Arguments.a1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("User_GetPreviousAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static,null,new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) },null)?.GetParameters()[1],
                },

                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid a0, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> a1, global::System.String[] a2)>, global::System.String[]>
                {
                    Position = 2,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.RegularParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.String[])!,
                    Getter = static state => state.Arguments.a2,
                    Setter = static (ref state, value) => state.Arguments.a2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("User_GetPreviousAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static,null,new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) },null)?.GetParameters()[2],
                },
            ];
        }

        private IMethodShape __CreateMethod_IApiHub_403_User_AddAsync()
        {
            return new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<global::Shared.Common.Entities.User>, global::System.Guid>
            {
                Name = "User_AddAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_403,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("User_AddAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static,null,new global::System.Type[] { typeof(global::Shared.Common.Entities.User) },null),
                ArgumentStateConstructor = static () => new SmallArgumentState<global::Shared.Common.Entities.User>(default!, 1, 1),
                MethodInvoker = static (instance, state, ct) => instance.User_AddAsync(state.Arguments),
            };
        }
    }
}
