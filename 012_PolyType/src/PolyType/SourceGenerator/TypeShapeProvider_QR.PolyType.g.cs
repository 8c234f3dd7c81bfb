#pragma warning disable CS0219, CS8597, IDE0001, IDE0004, IDE0300, IDE0305, SA1010, SA1011, SA1012, SA1108, SA1118, SA1129, SA1202, SA1210, SA1307, SA1308, SA1309, SA1311, SA1312, SA1401, SA1403, SA1649, SA1500, SA1502, SA1505, SA1507, SA1509, SA1515, SA1516, SA1518, SA1520, SA1600, SA1602, SA1604, SA1615, SA1625, SA1629, SA1633, SA1642, SA1643, SA1648, SA1652

using Shared.Common.Entities;
using PolyType;
using PolyType.Abstractions;
using PolyType.SourceGenModel;
using PolyType.Utilities;

#nullable enable


namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : SourceGenTypeShapeProvider
    {
        public ITypeShape<bool> Boolean => __Boolean ?? __Init_Singleton(ref __Boolean, __Create_Boolean());
        private ITypeShape<bool> __Create_Boolean()
        {
            var provider = this;
            var result = new SourceGenObjectTypeShape<bool>
            {
                Provider = provider,
            };

            return result;
        }

        public ITypeShape<Shared.Common.Entities.Carrier> Carrier => __Carrier ?? __Init_Singleton(ref __Carrier, __Create_Carrier());
        private IPropertyShape[] __CreateProperties_BOMLine()
        {
            return new IPropertyShape[]
            {
                new SourceGenPropertyShape<BOMLine, global::System.Nullable<global::System.Guid>>
                {
                    Position = 0,
                    Name = "BOMId",
                    DeclaringType = (IObjectTypeShape<BOMLine>)BOMLine,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref BOMLine obj) => obj.BOMId,
                    Setter = static (ref BOMLine obj, global::System.Nullable<global::System.Guid> value) => obj.BOMId = value,
                    MemberInfoFactory = static () => typeof(BOMLine).GetProperty("BOMId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<BOMLine, int>
                {
                    Position = 1,
                    Name = "LineNumber",
                    DeclaringType = (IObjectTypeShape<BOMLine>)BOMLine,
                    PropertyType = Int32,
                    Getter = static (ref BOMLine obj) => obj.LineNumber,
                    Setter = static (ref BOMLine obj, int value) => obj.LineNumber = value,
                    MemberInfoFactory = static () => typeof(BOMLine).GetProperty("LineNumber", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(int), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<BOMLine, global::System.Nullable<global::System.Guid>>
                {
                    Position = 2,
                    Name = "ProductId",
                    DeclaringType = (IObjectTypeShape<BOMLine>)BOMLine,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref BOMLine obj) => obj.ProductId,
                    Setter = static (ref BOMLine obj, global::System.Nullable<global::System.Guid> value) => obj.ProductId = value,
                    MemberInfoFactory = static () => typeof(BOMLine).GetProperty("ProductId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<BOMLine, decimal>
                {
                    Position = 3,
                    Name = "ProductQuantity",
                    DeclaringType = (IObjectTypeShape<BOMLine>)BOMLine,
                    PropertyType = Decimal,
                    Getter = static (ref BOMLine obj) => obj.ProductQuantity,
                    Setter = static (ref BOMLine obj, decimal value) => obj.ProductQuantity = value,
                    MemberInfoFactory = static () => typeof(BOMLine).GetProperty("ProductQuantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(decimal), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<BOMLine, global::System.Nullable<global::System.Guid>>
                {
                    Position = 4,
                    Name = "UOMId",
                    DeclaringType = (IObjectTypeShape<BOMLine>)BOMLine,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref BOMLine obj) => obj.UOMId,
                    Setter = static (ref BOMLine obj, global::System.Nullable<global::System.Guid> value) => obj.UOMId = value,
                    MemberInfoFactory = static () => typeof(BOMLine).GetProperty("UOMId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<BOMLine, Product>
                {
                    Position = 5,
                    Name = "Product",
                    DeclaringType = (IObjectTypeShape<BOMLine>)BOMLine,
                    PropertyType = Product,
                    Getter = static (ref BOMLine obj) => obj.Product,
                    Setter = static (ref BOMLine obj, Product? value) => obj.Product = value!,
                    MemberInfoFactory = static () => typeof(BOMLine).GetProperty("Product", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(Product), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<BOMLine, UOM>
                {
                    Position = 6,
                    Name = "UOM",
                    DeclaringType = (IObjectTypeShape<BOMLine>)BOMLine,
                    PropertyType = UOM,
                    Getter = static (ref BOMLine obj) => obj.UOM,
                    Setter = static (ref BOMLine obj, UOM? value) => obj.UOM = value!,
                    MemberInfoFactory = static () => typeof(BOMLine).GetProperty("UOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(UOM), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<BOMLine, global::System.Nullable<global::System.Guid>>
                {
                    Position = 7,
                    Name = "Id",
                    DeclaringType = (IObjectTypeShape<BOMLine>)BOMLine,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref BOMLine obj) => obj.Id,
                    Setter = static (ref BOMLine obj, global::System.Nullable<global::System.Guid> value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<BOMLine, global::System.Nullable<global::System.Guid>>
                {
                    Position = 8,
                    Name = "CreatedByUserId",
                    DeclaringType = (IObjectTypeShape<BOMLine>)BOMLine,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref BOMLine obj) => obj.CreatedByUserId,
                    Setter = static (ref BOMLine obj, global::System.Nullable<global::System.Guid> value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<BOMLine, global::System.Nullable<global::System.Guid>>
                {
                    Position = 9,
                    Name = "UpdatedByUserId",
                    DeclaringType = (IObjectTypeShape<BOMLine>)BOMLine,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref BOMLine obj) => obj.UpdatedByUserId,
                    Setter = static (ref BOMLine obj, global::System.Nullable<global::System.Guid> value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<BOMLine, global::System.DateTime>
                {
                    Position = 10,
                    Name = "CreatedAt",
                    DeclaringType = (IObjectTypeShape<BOMLine>)BOMLine,
                    PropertyType = DateTime,
                    Getter = static (ref BOMLine obj) => obj.CreatedAt,
                    Setter = static (ref BOMLine obj, global::System.DateTime value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<BOMLine, global::System.DateTime>
                {
                    Position = 11,
                    Name = "UpdatedAt",
                    DeclaringType = (IObjectTypeShape<BOMLine>)BOMLine,
                    PropertyType = DateTime,
                    Getter = static (ref BOMLine obj) => obj.UpdatedAt,
                    Setter = static (ref BOMLine obj, global::System.DateTime value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<BOMLine, bool>
                {
                    Position = 12,
                    Name = "IsDeleted",
                    DeclaringType = (IObjectTypeShape<BOMLine>)BOMLine,
                    PropertyType = Boolean,
                    Getter = static (ref BOMLine obj) => obj.IsDeleted,
                    Setter = static (ref BOMLine obj, bool value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(bool), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        private IConstructorShape __CreateConstructor_BOMLine()
        {
            return new SourceGenConstructorShape<BOMLine, EmptyArgumentState>
            {
                DeclaringType = (IObjectTypeShape<BOMLine>)BOMLine,
                DefaultConstructor = static () => new BOMLine(),
                MethodBaseFactory = static () => typeof(BOMLine).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, global::System.Type.EmptyTypes, null)!,
                IsPublic = true,
            };
        }

        private ITypeShape<Shared.Common.Entities.Carrier> __Create_Carrier()
        {
            var provider = this;
            var result = new SourceGenObjectTypeShape<Shared.Common.Entities.Carrier>
            {
                PropertiesFactory = __CreateProperties_Carrier,
                ConstructorFactory = __CreateConstructor_Carrier,
                Provider = provider,
            };

            return result;
        }
    }
}
