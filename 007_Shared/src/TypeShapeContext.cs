using System.Collections.Generic;
using PolyType;
using Shared.Common.Entities;
using Shared.Interfaces;

[GenerateShape<JalmeRelPackagingPrintSettingsUpdateRequest>]
[GenerateShape<TerminalDocumentTemplateRule>]
[GenerateShape<JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>]
[GenerateShape<TerminalPrinter>]
[GenerateShape<TerminalScreen>]
[GenerateShape<TerminalState>]
[GenerateShape<TerminalTemplate>]
[GenerateShape<TerminalTemplateScreen>]
[GenerateShape<TerminalType>]
[GenerateShape<TradeLot>]
[GenerateShape<UOM>]
[GenerateShape<UOMCategory>]
[GenerateShape<List<JalmeRelPackagingPrintSettingsUpdateRequest>>]
[GenerateShape<List<TerminalDocumentTemplateRule>>]
[GenerateShape<List<JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>>]
[GenerateShape<List<TerminalPrinter>>]
[GenerateShape<List<TerminalScreen>>]
[GenerateShape<List<TerminalState>>]
[GenerateShape<List<TerminalTemplate>>]
[GenerateShape<List<TerminalTemplateScreen>>]
[GenerateShape<List<TerminalType>>]
[GenerateShape<List<TradeLot>>]
[GenerateShape<List<UOM>>]
[GenerateShape<List<UOMCategory>>]
public partial class TypeShapeContext;
