using System.Collections.Generic;
using PolyType;
using Shared.Common.Entities;
using Shared.Interfaces;

[GenerateShapeFor<JalmeRelPackagingPrintSettingsUpdateRequest>]
[GenerateShapeFor<TerminalDocumentTemplateRule>]
[GenerateShapeFor<JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>]
[GenerateShapeFor<TerminalPrinter>]
[GenerateShapeFor<TerminalScreen>]
[GenerateShapeFor<TerminalState>]
[GenerateShapeFor<TerminalTemplate>]
[GenerateShapeFor<TerminalTemplateScreen>]
[GenerateShapeFor<TerminalType>]
[GenerateShapeFor<TradeLot>]
[GenerateShapeFor<UOM>]
[GenerateShapeFor<UOMCategory>]
[GenerateShapeFor<List<JalmeRelPackagingPrintSettingsUpdateRequest>>]
[GenerateShapeFor<List<TerminalDocumentTemplateRule>>]
[GenerateShapeFor<List<JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>>]
[GenerateShapeFor<List<TerminalPrinter>>]
[GenerateShapeFor<List<TerminalScreen>>]
[GenerateShapeFor<List<TerminalState>>]
[GenerateShapeFor<List<TerminalTemplate>>]
[GenerateShapeFor<List<TerminalTemplateScreen>>]
[GenerateShapeFor<List<TerminalType>>]
[GenerateShapeFor<List<TradeLot>>]
[GenerateShapeFor<List<UOM>>]
[GenerateShapeFor<List<UOMCategory>>]
public partial class TypeShapeContext;
