namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_Terminal()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.Terminal, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = Terminal,
                DefaultConstructor = static () => new global::Shared.Common.Entities.Terminal(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                IsPublic = true,
            };
        }

        /// <summary>Gets an <see cref="ITypeShape"/> that represents <see cref="global::Shared.Common.Entities.TerminalDocumentTemplateRule"/>.</summary>
        public ITypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule> TerminalDocumentTemplateRule => __TerminalDocumentTemplateRule ?? __Init_Singleton(ref __TerminalDocumentTemplateRule, __Create_TerminalDocumentTemplateRule());
        private ITypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule> __Create_TerminalDocumentTemplateRule() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule>
        {
            Provider = this,
            PropertiesFactory = __CreateProperties_TerminalDocumentTemplateRule,
            ConstructorFactory = __CreateConstructor_TerminalDocumentTemplateRule,
        };

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_TerminalDocumentTemplateRule()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.Guid?>
                {
                    Position = 0,
                    Name = "TerminalId",
                    DeclaringType = TerminalDocumentTemplateRule,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref t) => t.TerminalId,
                    Setter = static (ref t, value) => t.TerminalId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("TerminalId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.Guid?>
                {
                    Position = 1,
                    Name = "DocumentTypeId",
                    DeclaringType = TerminalDocumentTemplateRule,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref t) => t.DocumentTypeId,
                    Setter = static (ref t, value) => t.DocumentTypeId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("DocumentTypeId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, string>
                {
                    Position = 2,
                    Name = "Report",
                    DeclaringType = TerminalDocumentTemplateRule,
                    PropertyType = String,
                    Getter = static (ref t) => t.Report,
                    Setter = static (ref t, value) => t.Report = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("Report", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, string>
                {
                    Position = 3,
                    Name = "Printer",
                    DeclaringType = TerminalDocumentTemplateRule,
                    PropertyType = String,
                    Getter = static (ref t) => t.Printer,
                    Setter = static (ref t, value) => t.Printer = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("Printer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.Guid?>
                {
                    Position = 4,
                    Name = "PrinterTerminalId",
                    DeclaringType = TerminalDocumentTemplateRule,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref t) => t.PrinterTerminalId,
                    Setter = static (ref t, value) => t.PrinterTerminalId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("PrinterTerminalId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, int>
                {
                    Position = 5,
                    Name = "NumCopies",
                    DeclaringType = TerminalDocumentTemplateRule,
                    PropertyType = Int32,
                    Getter = static (ref t) => t.NumCopies,
                    Setter = static (ref t, value) => t.NumCopies = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("NumCopies", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::Shared.Common.Entities.DocumentType>
                {
                    Position = 6,
                    Name = "DocumentType",
                    DeclaringType = TerminalDocumentTemplateRule,
                    PropertyType = DocumentType,
                    Getter = static (ref t) => t.DocumentType!,
                    Setter = static (ref t, value) => t.DocumentType = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("DocumentType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Shared.Common.Entities.DocumentType), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::Shared.Common.Entities.Terminal>
                {
                    Position = 7,
                    Name = "PrinterTerminal",
                    DeclaringType = TerminalDocumentTemplateRule,
                    PropertyType = Terminal,
                    Getter = static (ref t) => t.PrinterTerminal!,
                    Setter = static (ref t, value) => t.PrinterTerminal = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("PrinterTerminal", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Shared.Common.Entities.Terminal), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.Guid?>
                {
                    Position = 8,
                    Name = "Id",
                    DeclaringType = TerminalDocumentTemplateRule,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref t) => t.Id,
                    Setter = static (ref t, value) => t.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.Guid?>
                {
                    Position = 9,
                    Name = "CreatedByUserId",
                    DeclaringType = TerminalDocumentTemplateRule,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref t) => t.CreatedByUserId,
                    Setter = static (ref t, value) => t.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.Guid?>
                {
                    Position = 10,
                    Name = "UpdatedByUserId",
                    DeclaringType = TerminalDocumentTemplateRule,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref t) => t.UpdatedByUserId,
                    Setter = static (ref t, value) => t.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.DateTime>
                {
                    Position = 11,
                    Name = "CreatedAt",
                    DeclaringType = TerminalDocumentTemplateRule,
                    PropertyType = DateTime,
                    Getter = static (ref t) => t.CreatedAt,
                    Setter = static (ref t, value) => t.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.DateTime>
                {
                    Position = 12,
                    Name = "UpdatedAt",
                    DeclaringType = TerminalDocumentTemplateRule,
                    PropertyType = DateTime,
                    Getter = static (ref t) => t.UpdatedAt,
                    Setter = static (ref t, value) => t.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, bool>
                {
                    Position = 13,
                    Name = "IsDeleted",
                    DeclaringType = TerminalDocumentTemplateRule,
                    PropertyType = Boolean,
                    Getter = static (ref t) => t.IsDeleted,
                    Setter = static (ref t, value) => t.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_TerminalDocumentTemplateRule()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = TerminalDocumentTemplateRule,
                DefaultConstructor = static () => new global::Shared.Common.Entities.TerminalDocumentTemplateRule(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                IsPublic = true,
            };
        }

        /// <summary>Gets an <see cref="ITypeShape"/> that represents <see cref="global::Shared.Common.Entities.TerminalPrinter"/>.</summary>
        public ITypeShape<global::Shared.Common.Entities.TerminalPrinter> TerminalPrinter => __TerminalPrinter ?? __Init_Singleton(ref __TerminalPrinter, __Create_TerminalPrinter());
        private ITypeShape<global::Shared.Common.Entities.TerminalPrinter> __Create_TerminalPrinter() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.TerminalPrinter>
        {
            Provider = this,
            PropertiesFactory = __CreateProperties_TerminalPrinter,
            ConstructorFactory = __CreateConstructor_TerminalPrinter,
        };
    }
}
