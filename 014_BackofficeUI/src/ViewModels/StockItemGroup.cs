/*
 * Pairs a display label with the stock level entries grouped under it.
 */
using System.Collections.Generic;

namespace Backoffice.UI.ViewModels;

public sealed record StockItemGroup(string Label, List<Shared.Common.ValueObjects.StockLevel> Items);
