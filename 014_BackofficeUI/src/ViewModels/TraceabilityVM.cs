/*
 * Builds a lot genealogy tree from a typed code and shows it in a WPF view, together with a
 * product filter, a scope line and an LP mass-balance line. Changes to the search code, the
 * direction or the product selection all lead into one 200 ms trailing debounce. Its core refresh
 * cancels the previous run and resolves the starting lots, trying a trade-lot lookup first and
 * then stock history by lot code. It then walks stock movements backward to the documents that
 * created each lot, or forward to shipments and production outputs. The walk runs off the UI
 * thread with per-refresh caches, while Items, ProductOptions and IsBusy are changed only inside
 * UI-thread callbacks, and a sequence number leaves only the newest run in control of IsBusy.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Backoffice.UI.Enums;
using System.Collections.ObjectModel;
using System.Threading;
using System.Windows;
using Shared.Interfaces;
using Data.Entities.Enums;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using System.Collections.Concurrent;
using System.Reflection;
using System.Threading.Tasks;
using ThrottleDebounce;
using Backoffice.UI.Views;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels;

public partial class TraceabilityVM : ObservableObject, IDisposable
{
    private readonly IInventoryService _inventoryService;
    private readonly ILotService _lotService;
    private readonly IMessageDialogService _messageDialogService;
    
    private readonly IUIThreadHelper _uiThreadHelper;
    /// <summary>
    /// Token source of the in-flight refresh; it is replaced, cancelled and disposed only while
    /// holding _refreshCtsLock.
    /// </summary>
    private CancellationTokenSource? _refreshCts;
    /// <summary>
    /// Wraps RefreshLotsCoreAsync so that a burst of calls within 200 ms of each other runs it
    /// once, after the last call.
    /// </summary>
    private readonly RateLimitedFunc<Task> _refreshLotsDebounced;
    /// <summary>
    /// Incremented atomically at the start of each core refresh; a run may change IsBusy only while
    /// its own number is still the latest.
    /// </summary>
    private int _refreshSeq = 0; // order guard for async refreshes

    /// <summary>
    /// Root and node counts of the last tree shown; ResetUiStateAsync sets both back to 0.
    /// </summary>
    private int _lastRootCount;
    private int _lastNodeCount;
    /// <summary>
    /// How the last code was resolved; ScopeSummary reads it, and a reset sets it back to Unknown.
    /// </summary>
    private TraceStartKind _lastStartKind;
    /// <summary>
    /// LP totals of the last mass balance; when both are zero, MassBalanceSummary shows a dash.
    /// </summary>
    private decimal _mbLpInputs;
    private decimal _mbLpOutputs;

    /// <summary>
    /// Per row type, a delegate that reads the lot out of a grid row; it is static, so every
    /// instance of the view model shares it.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, Func<object, TraceabilityLot?>> _rowExtractors = new();

    public record ProductOption(Guid? Id, string Name, Product? Product);

    /// <summary>
    /// Set by the owning view; it is used as the owner of the trade-lot search dialog and is closed
    /// by the Close command.
    /// </summary>
    public Window Window { get; set; } = null!;

    public bool IsNotBusy => !IsBusy;
    /// <summary>
    /// True only when a non-blank code is typed, no refresh is running and the tree is empty, which
    /// means the search found nothing.
    /// </summary>
    public bool ShowEmptyState => !IsBusy && Items.Count == 0 && !string.IsNullOrWhiteSpace(SearchCode);

    [ObservableProperty]
    private string searchCode = string.Empty;

    /// <summary>
    /// Root nodes of the tree; each Clear or Add raises the summary notifications through
    /// Items_CollectionChanged.
    /// </summary>
    public ObservableCollection<TraceabilityLot> Items { get; } = new();
    public ObservableCollection<ProductOption> ProductOptions { get; } = new();

    [ObservableProperty]
    private TraceDirection traceDirection = TraceDirection.Backward;

    public TraceabilityVM(
        IInventoryService inventoryService,
        ILotService lotService,
        IMessageDialogService messageDialogService,
        IUIThreadHelper uiThreadHelper)
    {
        _inventoryService = inventoryService;
        _lotService = lotService;
        _messageDialogService = messageDialogService;
        _uiThreadHelper = uiThreadHelper;

        // Subscribed here and removed in Dispose, so the summaries follow every change to the root
        // list.
        Items.CollectionChanged += Items_CollectionChanged;

        // Trailing-only debounce: calls within 200 ms of each other collapse into a single
        // RefreshLotsCoreAsync run after the last call.
        _refreshLotsDebounced = Debouncer.Debounce<Task>(
            RefreshLotsCoreAsync,
            TimeSpan.FromMilliseconds(200),
            leading: false,
            trailing: true);

        RefreshLotsDebouncedAsync();
    }

    // ---- bind de compatibilidade (XAML pode usar IsBackward) ----
    public bool IsBackward
    {
        get => TraceDirection == TraceDirection.Backward;
        // Writing false is ignored; the direction changes only when the other direction property
        // is set to true.
        set { if (value && TraceDirection != TraceDirection.Backward) TraceDirection = TraceDirection.Backward; }
    }

    public bool IsForward
    {
        get => TraceDirection == TraceDirection.Forward;
        set { if (value && TraceDirection != TraceDirection.Forward) TraceDirection = TraceDirection.Forward; }
    }

    // ---- resumo do scope + mass balance (texto) ----
    public string ScopeSummary
    {
        get
        {
            var dir = TraceDirection == TraceDirection.Backward ? "Para trás" : "Para frente";
            var code = string.IsNullOrWhiteSpace(SearchCode) ? "-" : SearchCode.Trim();

            var prod = SelectedProductOption?.Id != null
                ? (SelectedProductOption?.Name ?? "Todos")
                : "Todos";

            var kind = _lastStartKind switch
            {
                TraceStartKind.TradeLot => "Lote comercial",
                TraceStartKind.LotCode => "Lote",
                _ => "-"
            };

            return $"Direção: {dir} · Código: {code} ({kind}) · Produto: {prod}";
        }
    }

    public string MassBalanceSummary
    {
        get
        {
            // When both totals are zero, either after a reset or when the tree holds no LP
            // document, a dash is shown instead of numbers.
            if (_mbLpInputs == 0 && _mbLpOutputs == 0) return "Mass balance (LP): -";
            // A positive delta means LP outputs exceed inputs. For example, inputs of 100 and
            // outputs of 95 give a delta of -5.
            var delta = _mbLpOutputs - _mbLpInputs;
            return $"Mass balance (LP): Entradas {FormatQty(_mbLpInputs)} · Saídas { FormatQty(_mbLpOutputs) } · Δ { FormatQty(delta) }";
        }
    }

    /// <summary>
    /// Custom format with positive;negative;zero sections: 12.5 becomes "12.50", -5 becomes "(5)"
    /// with no decimals, and 0 becomes "0".
    /// </summary>
    private static string FormatQty(decimal v) => v.ToString("#.#0;(0);0");

    /// <summary>
    /// Row object bound from the grid; it may be a TraceabilityLot or a wrapper, and it is resolved
    /// into SelectedLot whenever it changes.
    /// </summary>
    [ObservableProperty]
    private object? selectedRow;

    [ObservableProperty]
    private TraceabilityLot? selectedLot;

    [ObservableProperty]
    private bool isBusy = false;

    [ObservableProperty]
    private ProductOption? selectedProductOption;

    /// <summary>
    /// True only when the start lots span more than one product.
    /// </summary>
    [ObservableProperty]
    private bool canSelectProduct = false;

    // evita refresh enquanto repovoamos o combo
    private bool _suppressProductChanged = false;

    /// <summary>
    /// Guards the swap of _refreshCts between overlapping refreshes and Dispose.
    /// </summary>
    private readonly object _refreshCtsLock = new();

    /// <summary>
    /// The summary and the empty state depend on the code, and a new code needs a new tree, so this
    /// also requests a debounced refresh.
    /// </summary>
    partial void OnSearchCodeChanged(string oldValue, string newValue)
    {
        OnPropertyChanged(nameof(ScopeSummary));
        OnPropertyChanged(nameof(ShowEmptyState));
        RefreshLotsDebouncedAsync();
    }

    partial void OnTraceDirectionChanged(TraceDirection oldValue, TraceDirection newValue)
    {
        OnPropertyChanged(nameof(IsBackward));
        OnPropertyChanged(nameof(IsForward));
        OnPropertyChanged(nameof(ScopeSummary));
        // Switching direction rebuilds the tree the other way through the same debounce.
        RefreshLotsDebouncedAsync();
    }

    partial void OnSelectedRowChanged(object? oldValue, object? newValue)
    {
        SelectedLot = ExtractTraceabilityLot(newValue);
    }

    partial void OnIsBusyChanged(bool oldValue, bool newValue)
    {
        OnPropertyChanged(nameof(IsNotBusy));
        OnPropertyChanged(nameof(ShowEmptyState));
    }

    /// <summary>
    /// Skipped while the combo is being refilled; otherwise clearing and re-selecting the options
    /// would queue another refresh from inside a refresh.
    /// </summary>
    partial void OnSelectedProductOptionChanged(ProductOption? oldValue, ProductOption? newValue)
    {
        if (_suppressProductChanged) return;
        OnPropertyChanged(nameof(ScopeSummary));
        RefreshLotsDebouncedAsync();
    }

    /// <summary>
    /// Raised once for each Clear and each Add, so refilling N roots sends these notifications N +
    /// 1 times.
    /// </summary>
    private void Items_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        OnPropertyChanged(nameof(ScopeSummary));
        OnPropertyChanged(nameof(MassBalanceSummary));
        OnPropertyChanged(nameof(ShowEmptyState));
    }

    /// <summary>
    /// Extrai o TraceabilityLot de uma linha da grelha.
    /// Se a linha já for TraceabilityLot, devolve direto.
    /// Caso contrário, tenta um property chamado "DataItem" (em cache por tipo).
    /// </summary>
    private static TraceabilityLot? ExtractTraceabilityLot(object? row)
    {
        if (row == null) return null;
        if (row is TraceabilityLot lot) return lot;

        var type = row.GetType();
        // The factory runs when a row type is first seen; after that, the cached delegate reads
        // DataItem by reflection on every call.
        var extractor = _rowExtractors.GetOrAdd(type, t =>
        {
            var prop = t.GetProperty("DataItem");
            if (prop == null) return _ => null; // evita retries e allocations no hot path
            return obj => prop.GetValue(obj) as TraceabilityLot;
        });

        return extractor(row);
    }

    // ---------- pipeline ----------
    private Task RefreshLotsDebouncedAsync() => _refreshLotsDebounced.Invoke() ?? Task.CompletedTask;

    /// <summary>
    /// RefreshLotsDebouncedAsync returns the debouncer's Invoke result, or a completed task when
    /// that result is null, so callers always have a task to await. The Refresh command goes
    /// through it too, so a manual refresh also waits out the 200 ms.
    /// </summary>
    [RelayCommand]
    private Task Refresh() => RefreshLotsDebouncedAsync();

    /// <summary>
    /// Clearing the code starts a refresh that empties the tree and the product list.
    /// </summary>
    [RelayCommand]
    private void CodeClear() => SearchCode = string.Empty;

    [RelayCommand]
    private void CodeSearch()
    {
        // Modal dialog owned by Window; a confirmed pick becomes SearchCode, which in turn starts
        // a refresh.
        var wnd = new TradeLotSearchWindow { Owner = Window };
        if (wnd.ShowDialog() == false || wnd.Result == null) return;
        SearchCode = wnd.Result.Code;
    }

    [RelayCommand]
    private void CopySelectedReference()
    {
        // Copies the selected node's lot code; a blank or missing code leaves the clipboard
        // untouched.
        var txt = SelectedLot?.LotCode;
        if (!string.IsNullOrWhiteSpace(txt))
            Clipboard.SetText(txt);
    }

    [RelayCommand]
    private void Close() => Window?.Close();

    /// <summary>
    /// Core refresh, reached only through the debouncer. Every exit path, including early returns
    /// and cancellation, runs the finally block, which is where the busy flag is lowered.
    /// </summary>
    private async Task RefreshLotsCoreAsync()
    {
        // Taken before any await, so a later refresh always gets a larger number even while this
        // one is still starting.
        var seq = Interlocked.Increment(ref _refreshSeq);

        CancellationTokenSource localCts;

        // The previous source is cancelled and disposed under the lock, so Dispose or another
        // refresh never sees a half-swapped field. The local copy keeps this run's token even
        // after a newer run replaces the field.
        lock (_refreshCtsLock)
        {
            _refreshCts?.Cancel();
            _refreshCts?.Dispose();
            _refreshCts = new CancellationTokenSource();
            localCts = _refreshCts;
        }

        var ct = localCts.Token;

        // The busy flag is raised only if no newer refresh has started in the meantime.
        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            if (seq == _refreshSeq)
                IsBusy = true;
        });

        try
        {
            // The service calls below receive no token, so cancellation is noticed only at the
            // explicit checks between steps.
            var normalized = (SearchCode ?? string.Empty).Trim();
            if (string.IsNullOrWhiteSpace(normalized))
            {
                // A blank code empties the tree and the product list; the finally block still
                // lowers IsBusy.
                await ResetUiStateAsync(clearProducts: true);
                return;
            }

            // caches por-refresh (evita repetir FIFO/doc-mov dentro da mesma árvore)
            var historyCache = new Dictionary<(string lotCode, Guid? productId), List<StockMovement>>();
            // Document-level caches: one holds whole-document movements and the other holds
            // movements narrowed to one output lot. They are keyed separately because they are
            // fetched with different filters.
            var docMovCache = new Dictionary<Guid, List<StockMovement>>();
            var docMovByOutputLotCache = new Dictionary<(Guid docId, Guid outputLotId), List<StockMovement>>();

            // After ConfigureAwait(false) the rest of the method may run on a pool thread, which
            // is why UI-bound state below is changed only inside RunOnUIThreadAsync.
            StartResolution? start = await ResolveStartAsync(normalized, historyCache, ct).ConfigureAwait(false);
            // A cancelled run returns without touching Items, leaving the display to the newer
            // run.
            if (ct.IsCancellationRequested) return;

            // Neither a trade lot nor any stock history matched the code.
            if (start is null || start.Lots.Count == 0)
            {
                await ResetUiStateAsync(clearProducts: true);
                return;
            }

            // Written here, off the UI thread; ScopeSummary picks it up when the summaries are
            // raised again after hydration.
            _lastStartKind = start.Kind;

            // popular combo produtos a partir do start
            var products = start.Lots
                .Select(l => l.Product)
                .Where(p => p != null)
                .DistinctBy(p => p!.Id)
                .Select(p => p!)
                .ToList();

            // The suppress flag keeps the re-selection below from re-entering
            // OnSelectedProductOptionChanged and queuing another refresh.
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                _suppressProductChanged = true;
                try
                {
                    var prevId = SelectedProductOption?.Id;

                    ProductOptions.Clear();
                    ProductOptions.Add(new ProductOption(null, "Todos", null));

                    foreach (var p in products)
                        ProductOptions.Add(new ProductOption(p.Id, p.Name, p));

                    CanSelectProduct = products.Count > 1;

                    SelectedProductOption =
                        ProductOptions.FirstOrDefault(o => o.Id == prevId) ??
                        (prevId.HasValue ? ProductOptions.First() :
                            ProductOptions.FirstOrDefault(o => o.Id == null));
                }
                finally
                {
                    _suppressProductChanged = false;
                }
            });

            // A refresh started while the combo was being refilled stops here before any tree is
            // built.
            if (ct.IsCancellationRequested) return;

            // aplica filtro de produto no start
            var selectedProdId = SelectedProductOption?.Id;
            if (selectedProdId.HasValue)
                start.Lots = start.Lots.Where(l => l.ProductId == selectedProdId).ToList();

            // Both builders share the three caches, so history already fetched while resolving the
            // start is reused.
            List<TraceabilityLot> roots = TraceDirection == TraceDirection.Backward
                ? await BuildBackwardGenealogyAsync(start, historyCache, docMovCache, docMovByOutputLotCache, ct).ConfigureAwait(false)
                : await BuildForwardGenealogyAsync(start, historyCache, docMovCache, docMovByOutputLotCache, ct).ConfigureAwait(false);

            if (ct.IsCancellationRequested) return;

            // mass balance LP (sempre no scope completo)
            var (lpInputs, lpOutputs) = await ComputeLpMassBalanceAsync(roots, docMovCache, ct).ConfigureAwait(false);

            // contagens (para log de performance)
            var rootCount = roots.Count;
            // Counts every node in the tree, group roots included.
            var nodeCount = CountNodes(roots);

            // hidratar ObservableCollection de uma vez
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                // Old roots are swapped for new ones within a single UI callback, together with
                // the counts and mass-balance totals that the summaries read.
                Items.Clear();
                foreach (var r in roots)
                    Items.Add(r);

                _lastRootCount = rootCount;
                _lastNodeCount = nodeCount;

                _mbLpInputs = lpInputs;
                _mbLpOutputs = lpOutputs;

                OnPropertyChanged(nameof(ScopeSummary));
                OnPropertyChanged(nameof(MassBalanceSummary));
            });
        }
        catch (OperationCanceledException)
        {
            // cancelado por refresh subsequente: ignora
        }
        catch (Exception ex)
        {
            // Any other failure is shown to the user, and Items keeps whatever it held before.
            _messageDialogService.ShowError("Erro ao atualizar", ex.Message);
        }
        finally
        {
            // Runs for success, cancellation and error alike. Only the newest run lowers the busy
            // flag, so an older cancelled run cannot clear it while a newer one is still working.
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                if (seq == _refreshSeq)
                    IsBusy = false;
                OnPropertyChanged(nameof(ShowEmptyState));
            });
        }
    }

    /// <summary>
    /// Limpa o estado da UI (útil quando o código pesquisado não existe / devolve 0 resultados).
    /// Opcionalmente limpa também os produtos do filtro.
    /// </summary>
    private Task ResetUiStateAsync(bool clearProducts)
    {
        // Also nulls SelectedLot so that no node from the previous tree stays selected.
        return _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            Items.Clear();
            SelectedLot = null;

            // telemetria/UI state
            _lastRootCount = 0;
            _lastNodeCount = 0;
            _lastStartKind = TraceStartKind.Unknown;

            _mbLpInputs = 0;
            _mbLpOutputs = 0;

            if (clearProducts)
            {
                // The same suppression as in the refresh, so resetting the selection does not
                // queue another refresh.
                _suppressProductChanged = true;
                try
                {
                    ProductOptions.Clear();
                    ProductOptions.Add(new ProductOption(null, "Todos", null));
                    SelectedProductOption = ProductOptions.FirstOrDefault();
                    CanSelectProduct = false;
                }
                finally
                {
                    _suppressProductChanged = false;
                }
            }

            OnPropertyChanged(nameof(ScopeSummary));
            OnPropertyChanged(nameof(MassBalanceSummary));
            OnPropertyChanged(nameof(ShowEmptyState));
        });
    }

    /// <summary>
    /// Lots is settable because the product filter in RefreshLotsCoreAsync replaces it.
    /// </summary>
    private sealed record StartResolution
    {
        public TraceStartKind Kind { get; set; }
        public List<StartLot> Lots { get; set; } = new();

        public StartResolution(TraceStartKind kind, List<StartLot> lots)
        {
            Kind = kind;
            Lots = lots;
        }
    }

    /// <summary>
    /// One lot to start the tree from: a code and an optional product id, with the product and lot
    /// entities when they are known.
    /// </summary>
    private sealed record StartLot(string LotCode, Guid? ProductId, Product? Product, Lot? Lot);

    /// <summary>
    /// A trade-lot match wins; the code is tried as a plain lot code through stock history only
    /// when no lot is linked to it as a trade lot. Returns null when neither lookup matches.
    /// </summary>
    private async Task<StartResolution?> ResolveStartAsync(
        string code,
        Dictionary<(string lotCode, Guid? productId), List<StockMovement>> historyCache,
        CancellationToken ct)
    {
        var normalized = (code ?? string.Empty).Trim();

        var tradeLots = await GetLotsByTradeLotAsync(normalized, ct).ConfigureAwait(false);
        // Lots with a blank code are dropped, and each code and product pair is kept only once.
        if (tradeLots.Count > 0)
        {
            var lots = tradeLots
                .Where(l => !string.IsNullOrWhiteSpace(l.Code))
                .Select(l => new StartLot(l.Code!, l.ProductId, l.Product, l))
                .DistinctBy(x => (x.LotCode, x.ProductId))
                .ToList();

            return new StartResolution(TraceStartKind.TradeLot, lots);
        }

        var direct = await ResolveLotCodeAsync(normalized, historyCache, ct).ConfigureAwait(false);
        if (direct.Count > 0)
            return new StartResolution(TraceStartKind.LotCode, direct);

        return null;
    }

    private async Task<List<Lot>> GetLotsByTradeLotAsync(string tradeLotCode, CancellationToken ct)
    {
        ct.ThrowIfCancellationRequested();
        // LotTypeIds is left null and the trade-lot code is the only criterion set; TradeLot and
        // Product are requested as includes.
        var lf = new LotFilter { LotTypeIds = null, TradeLotCode = tradeLotCode };

        // busca lotes associados a tradelot (e não a transaction.tradelot)
        return await _lotService.GetAllAsync(null, lf, new[] { "TradeLot", "Product" }).ConfigureAwait(false)
               ?? new List<Lot>();
    }

    /// <summary>
    /// Finds the lot and product pairs that have movements for the code. Each pair becomes a start
    /// lot, using the group's first movement for the product and lot entities.
    /// </summary>
    private async Task<List<StartLot>> ResolveLotCodeAsync(
        string lotCode,
        Dictionary<(string lotCode, Guid? productId), List<StockMovement>> historyCache,
        CancellationToken ct)
    {
        ct.ThrowIfCancellationRequested();

        var inv = new InventoryFilter
        {
            LotCode = lotCode,
            IncludeVirtual = true,
        };

        // Fetched without a product filter and stored under (code, null), so later
        // GetHistoryCachedAsync calls hit this entry only when they also pass a null productId.
        var movs = await _inventoryService.GetStockHistoryAsync(inv).ConfigureAwait(false) ?? new List<StockMovement>();
        // seed do cache para reutilizar em Backward/Forward
        historyCache.TryAdd((lotCode, null), movs);

        var groups = movs
            .Where(m => m.Lot != null && !string.IsNullOrWhiteSpace(m.Lot!.Code))
            .GroupBy(m => new { LotCode = m.Lot!.Code, ProductId = (Guid?)m.ProductId })
            .ToList();

        if (groups.Count == 0) return new List<StartLot>();

        return groups
            .Select(g =>
            {
                var anyMov = g.First();
                return new StartLot(g.Key.LotCode!, g.Key.ProductId, anyMov.Product, anyMov.Lot);
            })
            .DistinctBy(x => (x.LotCode, x.ProductId))
            .ToList();
    }

    /// <summary>
    /// Per-refresh memo of a lot's stock history, keyed by lot code and optional product. A hit
    /// returns the same list instance; callers filter with LINQ into new lists, so the cached list
    /// stays unchanged.
    /// </summary>
    private async Task<List<StockMovement>> GetHistoryCachedAsync(
        Dictionary<(string lotCode, Guid? productId), List<StockMovement>> cache,
        string lotCode,
        Guid? productId,
        CancellationToken ct)
    {
        var key = (lotCode, productId);
        if (cache.TryGetValue(key, out var cached))
            return cached;

        // Cancellation is checked only on a miss, right before the service call.
        ct.ThrowIfCancellationRequested();

        var inv = new InventoryFilter
        {
            LotCode = lotCode,
            IncludeVirtual = true,
        };

        // The filter is copied with a with expression to add the product restriction only when a
        // product is known.
        if (productId.HasValue)
            inv = inv with { ProductIds = new List<Guid> { productId.Value } };

        var movs = await _inventoryService.GetStockHistoryAsync(inv).ConfigureAwait(false) ?? new List<StockMovement>();
        cache[key] = movs;
        return movs;
    }

    /// <summary>
    /// Memo of all movements of one document, used by the forward walk and by the mass balance.
    /// </summary>
    private async Task<List<StockMovement>> GetDocMovsCachedAsync(
        Dictionary<Guid, List<StockMovement>> cache,
        Guid docId,
        CancellationToken ct)
    {
        if (cache.TryGetValue(docId, out var cached))
            return cached;

        ct.ThrowIfCancellationRequested();

        var inv = new InventoryFilter
        {
            DocumentId = docId,
            IncludeVirtual = true,
        };

        var movs = await _inventoryService.GetStockHistoryAsync(inv).ConfigureAwait(false) ?? new List<StockMovement>();
        cache[docId] = movs;
        return movs;
    }

    /// <summary>
    /// Memo of one document's movements fetched with OutputLotId set. The backward walk uses it so
    /// that an LP with several outputs contributes only the components of the lot being traced.
    /// </summary>
    private async Task<List<StockMovement>> GetDocMovsForOutputLotCachedAsync(
        Dictionary<(Guid docId, Guid outputLotId), List<StockMovement>> cache,
        Guid docId,
        Guid outputLotId,
        CancellationToken ct)
    {
        var key = (docId, outputLotId);
        if (cache.TryGetValue(key, out var cached))
            return cached;

        ct.ThrowIfCancellationRequested();

        var inv = new InventoryFilter
        {
            DocumentId = docId,
            IncludeVirtual = true,
            OutputLotId = outputLotId
        };

        var movs = await _inventoryService.GetStockHistoryAsync(inv).ConfigureAwait(false) ?? new List<StockMovement>();
        cache[key] = movs;
        return movs;
    }

    /// <summary>
    /// Document type tests; a null document never matches.
    /// </summary>
    private static bool IsLp(Document? d) => d?.DocumentTypeId == DocumentType.LPId;
    private static bool IsRm(Document? d) => d?.DocumentTypeId == DocumentType.RMId;

    /// <summary>
    /// For a trade-lot start, a single group node named after the search code holds all start lots;
    /// for a lot-code start, each lot is its own root. One visited set spans all start lots, so the
    /// same lot, product and cutoff is expanded only once in the whole tree.
    /// </summary>
    private async Task<List<TraceabilityLot>> BuildBackwardGenealogyAsync(
        StartResolution start,
        Dictionary<(string lotCode, Guid? productId), List<StockMovement>> historyCache,
        Dictionary<Guid, List<StockMovement>> docMovCache,
        Dictionary<(Guid docId, Guid outputLotId), List<StockMovement>> docMovByOutputLotCache,
        CancellationToken ct)
    {
        List<TraceabilityLot> roots = new();

        TraceabilityLot? groupRoot = null;
        if (start.Kind == TraceStartKind.TradeLot)
        {
            groupRoot = new TraceabilityLot { Name = SearchCode.Trim() ?? "", Kind = "TradeLot" };
            roots.Add(groupRoot);
        }

        var visited = new HashSet<string>();

        foreach (var startLot in start.Lots)
        {
            ct.ThrowIfCancellationRequested();

            var lotRoot = new TraceabilityLot
            {
                Name = startLot.LotCode,
                Kind = "Lote",
                Product = startLot.Product,
                Lot = startLot.Lot
            };

            await Backward_LotToCreatorsAsync(
                lotRoot,
                lotCode: startLot.LotCode,
                productId: startLot.ProductId,
                cutoff: null,
                historyCache: historyCache,
                docMovCache: docMovCache,
                docMovByOutputLotCache: docMovByOutputLotCache,
                ct: ct,
                visited: visited).ConfigureAwait(false);

            if (groupRoot != null) groupRoot.Children.Add(lotRoot);
            else roots.Add(lotRoot);
        }

        return roots;
    }

    /// <summary>
    /// Adds under parent one node per LP or RM document that brought the lot into a real location,
    /// newest first, and descends into the components of LP documents. cutoff keeps only creators
    /// dated on or before it; start lots pass null, so every creator is taken.
    /// </summary>
    private async Task Backward_LotToCreatorsAsync(
        TraceabilityLot parent,
        string lotCode,
        Guid? productId,
        DateTime? cutoff,
        Dictionary<(string lotCode, Guid? productId), List<StockMovement>> historyCache,
        Dictionary<Guid, List<StockMovement>> docMovCache,
        Dictionary<(Guid docId, Guid outputLotId), List<StockMovement>> docMovByOutputLotCache,
        CancellationToken ct,
        HashSet<string> visited)
    {
        ct.ThrowIfCancellationRequested();

        // The cutoff is part of the key, so a lot reached through consumptions on different dates
        // is expanded once per date. For example, lot A1 with no product and no cutoff gives
        // "B:LOT:A1::-".
        var key = $"B:LOT:{lotCode}:{productId}:{cutoff?.ToString("O") ?? "-"}";
        // A repeated key returns and leaves parent childless, which also stops cycles in the
        // genealogy.
        if (!visited.Add(key)) return;

        var movsLot = await GetHistoryCachedAsync(historyCache, lotCode, productId, ct).ConfigureAwait(false);
        // Movements sharing a document and production batch form one node, and the groups are
        // sorted by their latest date, newest first.
        var ordered = movsLot
            .Where(IsCreatorMovement)
            .Where(m => cutoff == null || m.Date <= cutoff.Value)
            .GroupBy(m => new { DocId = m.Document!.Id!.Value, BatchId = (Guid?)m.ProductionBatch?.Id })
            .Select(g => new { g.Key.DocId, g.Key.BatchId, MaxDate = g.Max(x => x.Date), Items = g.ToList() })
            .OrderByDescending(x => x.MaxDate)
            .ToList();

        foreach (var g in ordered)
        {
            ct.ThrowIfCancellationRequested();

            var anyMov = g.Items.First();
            var doc = anyMov.Document!;

            // Quantity sums absolute values, so the sign stored on the movements does not affect
            // the total.
            var docNode = new TraceabilityLot
            {
                Name = doc.Barcode,
                Kind = KindForDoc(doc),
                Document = doc,
                Product = anyMov.Product,
                Lot = anyMov.Lot,
                Supplier = anyMov.Document?.Supplier,
                Customer = anyMov.Document?.Customer,
                Date = g.Items.Max(x => x.Date),
                Quantity = g.Items.Sum(x => Math.Abs(x.Quantity)),
                UOM = anyMov.UOM,
                MovementDirection = StockMovementDirection.In
            };

            parent.Children.Add(docNode);

            // Branch especial: componentes/matérias-primas para LPs (apenas quando a LP produziu o lote alvo)
            if (IsLp(doc) && doc.Id != null)
            {
                // Prefers the lot on the movement and falls back to the parent node's lot.
                var producedLot = anyMov.Lot ?? parent.Lot;
                // Only finished-product and industry-egg lots are broken down into components; for
                // any other output, the LP node stays a leaf.
                if (producedLot?.LotTypeId != LotType.FinishedProductId &&
                    producedLot?.LotTypeId != LotType.IndustryEggId)
                {
                    continue;
                }

                if (producedLot?.Id != null)
                    await Backward_LpToComponentsAsync(
                        lpDocNode: docNode,
                        docId: doc.Id.Value,
                        batchId: g.BatchId,
                        outputLotId: producedLot.Id,
                        historyCache: historyCache,
                        docMovCache: docMovCache,
                        docMovByOutputLotCache: docMovByOutputLotCache,
                        ct: ct,
                        visited: visited).ConfigureAwait(false);
            }
        }
    }

    /// <summary>
    /// Lists the components an LP document consumed for the traced output and recurses into each
    /// consumed lot. Movements are fetched for the output lot when its id is known and for the
    /// whole document otherwise, then narrowed to the batch when one is given.
    /// </summary>
    private async Task Backward_LpToComponentsAsync(
        TraceabilityLot lpDocNode,
        Guid docId,
        Guid? batchId,
        Guid? outputLotId,
        Dictionary<(string lotCode, Guid? productId), List<StockMovement>> historyCache,
        Dictionary<Guid, List<StockMovement>> docMovCache,
        Dictionary<(Guid docId, Guid outputLotId), List<StockMovement>> docMovByOutputLotCache,
        CancellationToken ct,
        HashSet<string> visited)
    {
        ct.ThrowIfCancellationRequested();

        var docMovs = outputLotId.HasValue
            ? await GetDocMovsForOutputLotCachedAsync(docMovByOutputLotCache, docId, outputLotId.Value, ct).ConfigureAwait(false)
            : await GetDocMovsCachedAsync(docMovCache, docId, ct).ConfigureAwait(false);

        // When a batch is given, movements without a production batch are dropped as well.
        if (batchId.HasValue)
        {
            docMovs = docMovs
                .Where(m => m.ProductionBatch == null
                         ? false
                         : m.ProductionBatch.Id == batchId)
                .ToList();
        }

        // Somente inputs para "virtual" são componentes (ou MP consumida na produção)
        var compOut = docMovs
            .Where(IsLpInputToVirtual)
            .GroupBy(m => new { LotCode = m.Lot?.Code, ProdId = (Guid?)m.ProductId })
            .Select(g => new
            {
                g.Key.LotCode,
                g.Key.ProdId,
                MaxDate = g.Max(x => x.Date),
                SumQty = g.Sum(x => Math.Abs(x.Quantity)),
                Items = g.ToList()
            })
            .OrderByDescending(x => x.MaxDate)
            .ToList();

        // Components are grouped by lot code and product and ordered newest first; each quantity
        // is the summed absolute consumption.
        foreach (var c in compOut)
        {
            ct.ThrowIfCancellationRequested();

            var anyMov = c.Items.First();

            var compNode = new TraceabilityLot
            {
                Name = anyMov.Product?.Name ?? "(componente)",
                Kind = "Componente",
                Product = anyMov.Product,
                Lot = anyMov.Lot,
                Date = c.MaxDate,
                Quantity = c.SumQty,
                UOM = anyMov.UOM,
                MovementDirection = StockMovementDirection.Out
            };

            lpDocNode.Children.Add(compNode);

            // Continuar a recursão para trás a partir do lote consumido (inclui MP / matéria-prima).
            if (anyMov.Lot != null && !string.IsNullOrWhiteSpace(anyMov.Lot!.Code))
            {
                // The latest consumption date becomes the cutoff, so only creators of that lot
                // dated on or before it are traced. For example, a lot consumed on two days gives
                // one component node whose cutoff is the later day.
                await Backward_LotToCreatorsAsync(
                    parent: compNode,
                    lotCode: anyMov.Lot!.Code!,
                    productId: c.ProdId,
                    cutoff: c.MaxDate,
                    historyCache: historyCache,
                    docMovCache: docMovCache,
                    docMovByOutputLotCache: docMovByOutputLotCache,
                    ct: ct,
                    visited: visited).ConfigureAwait(false);
            }
        }
    }

    /// <summary>
    /// Same layout as BuildBackwardGenealogyAsync, with its own visited set, expanding each start
    /// lot toward shipments and production outputs.
    /// </summary>
    private async Task<List<TraceabilityLot>> BuildForwardGenealogyAsync(
        StartResolution start,
        Dictionary<(string lotCode, Guid? productId), List<StockMovement>> historyCache,
        Dictionary<Guid, List<StockMovement>> docMovCache,
        Dictionary<(Guid docId, Guid outputLotId), List<StockMovement>> docMovByOutputLotCache,
        CancellationToken ct)
    {
        List<TraceabilityLot> roots = new();

        TraceabilityLot? groupRoot = null;
        if (start.Kind == TraceStartKind.TradeLot)
        {
            groupRoot = new TraceabilityLot { Name = SearchCode.Trim() ?? "", Kind = "TradeLot" };
            roots.Add(groupRoot);
        }

        var visited = new HashSet<string>();

        foreach (var startLot in start.Lots)
        {
            ct.ThrowIfCancellationRequested();

            var lotRoot = new TraceabilityLot
            {
                Name = startLot.LotCode,
                Kind = "Lote",
                Product = startLot.Product,
                Lot = startLot.Lot
            };

            await Forward_FromLotAsync(
                lotNode: lotRoot,
                lotCode: startLot.LotCode,
                productId: startLot.ProductId,
                historyCache: historyCache,
                docMovCache: docMovCache,
                docMovByOutputLotCache: docMovByOutputLotCache,
                ct: ct,
                visited: visited).ConfigureAwait(false);

            if (groupRoot != null) groupRoot.Children.Add(lotRoot);
            else roots.Add(lotRoot);
        }

        return roots;
    }

    /// <summary>
    /// Adds the lot's shipment documents and the LP documents that consumed it, then for each LP
    /// adds the output lots entering real locations and recurses into them. The key has no date, so
    /// each lot and product pair is expanded once per tree; a later occurrence still gets a node,
    /// but with no children.
    /// </summary>
    private async Task Forward_FromLotAsync(
        TraceabilityLot lotNode,
        string lotCode,
        Guid? productId,
        Dictionary<(string lotCode, Guid? productId), List<StockMovement>> historyCache,
        Dictionary<Guid, List<StockMovement>> docMovCache,
        Dictionary<(Guid docId, Guid outputLotId), List<StockMovement>> docMovByOutputLotCache,
        CancellationToken ct,
        HashSet<string> visited)
    {
        ct.ThrowIfCancellationRequested();

        var key = $"F:LOT:{lotCode}:{productId}";
        if (!visited.Add(key)) return;

        var movsLot = await GetHistoryCachedAsync(historyCache, lotCode, productId, ct).ConfigureAwait(false);

        // 1) expedições diretas baseadas no lote
        var shipCreators = movsLot
            .Where(m => IsEx(m.Document))
            .GroupBy(m => m.Document!.Id!.Value)
            .OrderBy(x => x.Min(m => m.Date))
            .ToList();

        // One node per shipment document, ordered oldest first by its earliest movement; any EX
        // movement of the lot counts, whatever its direction.
        foreach (var g in shipCreators)
        {
            var anyMov = g.First();
            var doc = anyMov.Document!;

            lotNode.Children.Add(new TraceabilityLot
            {
                Name = doc.Barcode,
                Kind = "Expedição",
                Document = doc,
                Product = anyMov.Product,
                Lot = anyMov.Lot,
                Customer = anyMov.Document?.Customer,
                Date = g.Min(x => x.Date),
                Quantity = g.Sum(x => Math.Abs(x.Quantity)),
                UOM = anyMov.UOM,
                MovementDirection = StockMovementDirection.Out
            });
        }

        // 2) LPs baseadas no lote via inputs para 'virtual'
        var lpConsumingLot = movsLot
            .Where(IsLpInputToVirtual)
            .GroupBy(m => new { DocId = m.Document!.Id!.Value, BatchId = (Guid?)m.ProductionBatch?.Id, OutLotId = m.OutputLotId })
            .OrderBy(x => x.Min(m => m.Date))
            .ToList();

        // Grouping also by output lot id keeps apart consumptions of the same LP that feed
        // different output lots.
        foreach (var g in lpConsumingLot)
        {
            ct.ThrowIfCancellationRequested();

            var anyMov = g.First();
            var lpDoc = anyMov.Document!;

            var lpNode = new TraceabilityLot
            {
                Name = lpDoc.Barcode,
                Kind = "Produção",
                Document = lpDoc,
                Date = g.Min(x => x.Date),
                Quantity = g.Sum(x => Math.Abs(x.Quantity)),
                UOM = anyMov.UOM,
                MovementDirection = StockMovementDirection.In
            };

            lotNode.Children.Add(lpNode);

            // 3) continuar recursão forward a partir dos lotes produzidos pela LP
            var mov = await GetDocMovsCachedAsync(docMovCache, lpDoc.Id!.Value, ct).ConfigureAwait(false);

            // The whole document comes from docMovCache and is then narrowed to the batch;
            // movements with no batch are dropped when a batch is set.
            if (g.Key.BatchId != null)
            {
                mov = mov
                    .Where(m => m.ProductionBatch == null ? false : m.ProductionBatch.Id == g.Key.BatchId)
                    .ToList();
            }

            // Output lots are LP entries into real locations that carry a lot code; when the
            // consumption named an output lot, only that lot is kept.
            var outLots = mov
                .Where(IsLpOutputToReal)
                .Where(m => m.Lot != null && !string.IsNullOrWhiteSpace(m.Lot!.Code))
                .Where(m => g.Key.OutLotId == null || m.Lot!.Id == g.Key.OutLotId.Value)
                .GroupBy(m => new { LotCode = m.Lot!.Code!, ProdId = (Guid?)m.ProductId })
                .OrderBy(x => x.Min(m => m.Date))
                .ToList();

            foreach (var o in outLots)
            {
                var anyOut = o.First();

                var childLotNode = new TraceabilityLot
                {
                    Name = o.Key.LotCode,
                    Kind = "Lote",
                    Product = anyOut.Product,
                    Lot = anyOut.Lot,
                    Date = o.Max(x => x.Date),
                    Quantity = o.Sum(x => Math.Abs(x.Quantity)),
                    UOM = anyOut.UOM,
                    MovementDirection = StockMovementDirection.In
                };

                lpNode.Children.Add(childLotNode);

                // Recurses into each child lot; the shared visited set stops the walk from looping
                // when outputs lead back to an earlier lot.
                await Forward_FromLotAsync(
                    lotNode: childLotNode,
                    lotCode: o.Key.LotCode,
                    productId: o.Key.ProdId,
                    historyCache: historyCache,
                    docMovCache: docMovCache,
                    docMovByOutputLotCache: docMovByOutputLotCache,
                    ct: ct,
                    visited: visited).ConfigureAwait(false);
            }
        }
    }

    /// <summary>
    /// Over each distinct LP document anywhere in the tree, sums entries into virtual locations as
    /// inputs and entries into real locations as outputs. It uses whole-document movements, not the
    /// batch or output-lot subsets the walks use, so a document found in several branches is
    /// counted once, with all of its batches.
    /// </summary>
    private async Task<(decimal inputs, decimal outputs)> ComputeLpMassBalanceAsync(
        List<TraceabilityLot> roots,
        Dictionary<Guid, List<StockMovement>> docMovCache,
        CancellationToken ct)
    {
        var lpDocIds = new HashSet<Guid>();

        static void Walk(IEnumerable<TraceabilityLot> nodes, Action<TraceabilityLot> act)
        {
            foreach (var n in nodes)
            {
                act(n);
                if (n.Children.Count > 0) Walk(n.Children, act);
            }
        }

        // Walk visits parents before children, and the HashSet drops repeated documents.
        Walk(roots, node =>
        {
            var doc = node.Document;
            if (doc?.DocumentTypeId == DocumentType.LPId && doc.Id != null)
                lpDocIds.Add(doc.Id.Value);
        });
        // A tree with no LP document yields zeros, which MassBalanceSummary shows as a dash.
        if (lpDocIds.Count == 0) return (0m, 0m);

        decimal inputs = 0m, outputs = 0m;
        foreach (var lpDocId in lpDocIds)
        {
            ct.ThrowIfCancellationRequested();

            var movs = await GetDocMovsCachedAsync(docMovCache, lpDocId, ct).ConfigureAwait(false);

            // For example, 100 entering the virtual location and 95 entering stock give inputs of
            // 100 and outputs of 95.
            inputs += movs
                .Where(m => m.Direction == StockMovementDirection.In && m.Location?.IsVirtual == true)
                .Sum(m => Math.Abs(m.Quantity));

            outputs += movs
                .Where(m => m.Direction == StockMovementDirection.In && m.Location != null && !m.Location.IsVirtual)
                .Sum(m => Math.Abs(m.Quantity));
        }

        return (inputs, outputs);
    }

    private static bool IsEx(Document? d) => d?.DocumentTypeId == DocumentType.EXId;

    private static bool IsIdentityCreatorDoc(Document? d) => IsLp(d) || IsRm(d);

    /// <summary>
    /// A creator movement brings stock into a real location through an LP or RM document.
    /// </summary>
    private static bool IsCreatorMovement(StockMovement m) =>
        m.Direction == StockMovementDirection.In &&
        m.Location != null &&
        !m.Location.IsVirtual &&
        IsIdentityCreatorDoc(m.Document);

    /// <summary>
    /// Consumption by production: an LP entry into a virtual location.
    /// </summary>
    private static bool IsLpInputToVirtual(StockMovement m) =>
        IsLp(m.Document) &&
        m.Direction == StockMovementDirection.In &&
        m.Location?.IsVirtual == true;

    /// <summary>
    /// Production output: an LP entry into a real location.
    /// </summary>
    private static bool IsLpOutputToReal(StockMovement m) =>
        IsLp(m.Document) &&
        m.Direction == StockMovementDirection.In &&
        m.Location != null &&
        !m.Location.IsVirtual;

    /// <summary>
    /// Labels a node by document type; other types show their type id, and a null document shows
    /// "-".
    /// </summary>
    private static string KindForDoc(Document? d)
    {
        if (IsLp(d)) return "Produção";
        if (IsRm(d)) return "Recebimento";
        if (IsEx(d)) return "Expedição";
        return d?.DocumentTypeId.ToString() ?? "-";
    }

    /// <summary>
    /// How the search code was resolved; Unknown is the value after a reset.
    /// </summary>
    private enum TraceStartKind
    {
        Unknown = 0,
        TradeLot = 1,
        LotCode = 2
    }

    /// <summary>
    /// Counts all nodes depth-first. For example, a trade-lot group with two lots, each holding one
    /// document, counts 5.
    /// </summary>
    private static int CountNodes(IEnumerable<TraceabilityLot> roots)
    {
        int Walk(IEnumerable<TraceabilityLot> nodes)
        {
            var c = 0;
            foreach (var n in nodes)
            {
                c++;
                if (n.Children.Count > 0) c += Walk(n.Children);
            }
            return c;
        }
        return Walk(roots);
    }

    /// <summary>
    /// Unsubscribes from Items and cancels any running refresh under the same lock the refresh
    /// uses; the field is nulled so the disposed source is not cancelled or disposed a second time.
    /// </summary>
    public void Dispose()
    {
        Items.CollectionChanged -= Items_CollectionChanged;
        lock (_refreshCtsLock)
        {
            _refreshCts?.Cancel();
            _refreshCts?.Dispose();
            _refreshCts = null;
        }
    }
}
