/*
 * View model for a dialog that lets the user pick one or more units of measure and returns the
 * picks through RequestClose. The constructor wires change handlers, registers for UOM change
 * events and starts the first load without awaiting it. Every reload goes through
 * RefreshItemsAsync, which rebuilds Items on the UI thread. Selection changes surface as
 * HasAnySelectedItems notifications, which re-evaluate whether Confirm can run.
 */
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DI.Infrastructure;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Backoffice.UI.ViewModels
{
	public partial class ProductUomMultiselectVM : ObservableObject, IDisposable
	{
		private readonly IUOMService _uomService;
		private readonly IEntityEventStore _entityEventStore;
		private readonly IUIThreadHelper _uiThreadHelper;
		private readonly UomFilter _filter;
		private readonly string[] _includes;
		private readonly IDisposable _uomChangedRegistration;

		public Window Window { get; set; }

		public ProductUomMultiselectVM(UomFilter filter = null, string[] includes = null)
		{
			// Initialize the services using DI
			_uomService = ServiceLocator.GetRequiredService<IUOMService>();
			_entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
			_uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

			_filter = filter;
			_includes = includes;

			// Subscribed before the first load so every item that RefreshItemsAsync adds gets its
			// IsSelected handler attached.
			Items.CollectionChanged += Items_CollectionChanged;
			PropertyChanged += LocationMultiselectVM_PropertyChanged;

			// Any UOM change event starts a reload that is not awaited; the registration is kept
			// so Dispose can remove it.
			_uomChangedRegistration = _entityEventStore.RegisterHandler<EntityChangedEvent<UOM, Guid>>(evt =>
			{
				_ = RefreshItemsAsync();
			});

			_ = InitializeAsync();
		}

		/// <summary>
		/// Removes the UOM change handler, so a closed dialog stops reloading.
		/// </summary>
		public void Dispose() => _uomChangedRegistration.Dispose();

		private async Task InitializeAsync()
		{
			try
			{
				await RefreshItemsAsync();
			}
			catch (Exception ex)
			{
				// On a failed first load the message box is shown on the UI thread, then the
				// dialog closes with a false result.
				await _uiThreadHelper.RunOnUIThreadAsync(() =>
				{
					MessageBox.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
				});
				Cancel();
			}
		}

		private void LocationMultiselectVM_PropertyChanged(object? sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(HasAnySelectedItems))
			{
				ConfirmCommand.NotifyCanExecuteChanged();
			}
		}

		private void Items_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (e.OldItems != null)
			{
				foreach (SelectableItem<UOM> item in e.OldItems)
				{
					item.PropertyChanged -= OnSelectableItemPropertyChanged;
				}
			}

			if (e.NewItems != null)
			{
				foreach (SelectableItem<UOM> item in e.NewItems)
				{
					item.PropertyChanged += OnSelectableItemPropertyChanged;
				}
			}

			OnPropertyChanged(nameof(HasAnySelectedItems)); // Refresh HasAnySelectedItems when the collection itself changes
		}

		private void OnSelectableItemPropertyChanged(object? sender, PropertyChangedEventArgs e)
		{
			if (sender == null) return;

			if (e.PropertyName == nameof(SelectableItem<UOM>.IsSelected))
			{
				OnPropertyChanged(nameof(HasAnySelectedItems));
			}
		}

		/// <summary>
		/// Computed on every read by scanning Items; with no backing field, changes are announced
		/// by the collection and item handlers above.
		/// </summary>
		public bool HasAnySelectedItems => Items.Any(i => i.IsSelected);

		public ObservableCollection<SelectableItem<UOM>> Items { get; } = [];

		[ObservableProperty]
		private string searchQuery = string.Empty;

		private List<UOM> GetSelectedItems()
		{
			return Items.Where(i => i.IsSelected).Select(i => i.Item).ToList();
		}

		private async Task RefreshItemsAsync()
		{
			// Ids are captured before the query so selections survive the rebuild; a selected UOM
			// missing from the new results drops out of the selection.
			var selectedIds = GetSelectedItems().Select(i => i.Id).ToList();
			var freshItems = await _uomService.GetAllAsync(search: SearchQuery, filter: _filter, includes: _includes);
			// Each Add raises CollectionChanged, which attaches the item handler and re-announces
			// HasAnySelectedItems.
			await _uiThreadHelper.RunOnUIThreadAsync(async () =>
			{
				Items.Clear();
				foreach (var item in freshItems)
				{
					var selectableItem = new SelectableItem<UOM>(item, selectedIds.Contains(item.Id));
					Items.Add(selectableItem);
				}
			});
		}

		[RelayCommand]
		private async Task Add()
		{
			// A false dialog result or an empty Result means no UOM was created, so the list is
			// not reloaded.
			var add = new ProductUomDetailWindow(fast: true);

			if (add.ShowDialog() == false || !add.Result.HasValue)
				return;

			Guid newUomId = add.Result.Value;

			// refresh items
			await RefreshItemsAsync();

			// find the new unit of measure and select it
			var newItem = Items.FirstOrDefault(x => x.Item.Id == newUomId);
			// The new UOM can be absent when the current search text or filter excludes it.
			if (newItem is not null)
				newItem.IsSelected = true;
		}

		[RelayCommand]
		public void Cancel()
		{
			RequestClose?.Invoke(false, null);
		}

		[RelayCommand(CanExecute = nameof(CanConfirm))]
		public void Confirm()
		{
			var selectedItems = GetSelectedItems();

			// Repeats the CanConfirm check so a direct call with nothing selected never closes the
			// dialog.
			if (selectedItems.Count == 0)
				return;

			RequestClose?.Invoke(true, selectedItems);
		}

		/// <summary>
		/// Re-queried by ConfirmCommand whenever HasAnySelectedItems is announced.
		/// </summary>
		public bool CanConfirm() => HasAnySelectedItems;

		[RelayCommand]
		public async Task Refresh()
		{
			await RefreshItemsAsync();
		}

		[RelayCommand]
		public async Task Search()
		{
			await RefreshItemsAsync();
		}

		[RelayCommand]
		public async Task ClearSearch()
		{
			SearchQuery = string.Empty;
			await RefreshItemsAsync();
		}

		/// <summary>
		/// The flag is true only from Confirm, with the selected UOMs; Cancel passes false and
		/// null.
		/// </summary>
		public event Action<bool, List<UOM>?>? RequestClose;
	}
}
