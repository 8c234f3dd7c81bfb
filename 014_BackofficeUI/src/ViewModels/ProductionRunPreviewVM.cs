/*
 * Loads the list of egg graders for a production run preview and preselects the first one.
 * Services arrive through the constructor, which registers a handler that reloads the graders on
 * each egg grader change event. The constructor then starts the initial load without awaiting it.
 * InititalizeAsync picks the first grader's id only after the load, including the UI-thread
 * refill, has finished, and leaves SelectedEggGraderId null when there are no graders.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common;
using Shared.Ui.Interfaces;
using Shared.Interfaces;
using Shared.Events.Interfaces;
using Shared.Events;
using System.Windows;
using System.Collections.ObjectModel;
using Shared.Common.Enums;

namespace Backoffice.UI.ViewModels
{
    public partial class ProductionRunPreviewVM : ObservableObject
    {
        private readonly IEntityEventStore _entityEventStore;
        private readonly IEggGraderService _eggGraderService;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IUIThreadHelper _uiThreadHelper;

        public Window Window;

        public ObservableCollection<EggGrader> EggGraders { get; } = [];

        [ObservableProperty]
        private Guid? selectedEggGraderId;

        public ProductionRunPreviewVM(
            IEntityEventStore entityEventStore,
            IEggGraderService eggGraderService,
            IMessageDialogService messageDialogService,
            IUIThreadHelper uiThreadHelper)
        {
            _entityEventStore = entityEventStore;
            _eggGraderService = eggGraderService;
            _messageDialogService = messageDialogService;
            _uiThreadHelper = uiThreadHelper;

            _entityEventStore.RegisterHandler<EntityChangedEvent<EggGrader, Guid>>(
                evt => { _ = RefreshEggGradersAsync(); }
            );

            _ = InititalizeAsync();
        }

        private async Task InititalizeAsync()
        {
            await RefreshDataAsync();
            SelectedEggGraderId = EggGraders.FirstOrDefault()?.Id;
        }

        private async Task RefreshDataAsync()
        {
            // Task.WhenAll over a single task completes exactly when that task does.
            await Task.WhenAll(RefreshEggGradersAsync());
        }

        private async Task RefreshEggGradersAsync()
        {
            var eggGraders = await _eggGraderService.GetAllAsync(null, null, null, false);

            // Awaiting the UI-thread work means EggGraders is already filled when this task
            // completes, which InititalizeAsync relies on to pick the first grader.
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                EggGraders.Clear();
                foreach (var eggGrader in eggGraders)
                {
                    EggGraders.Add(eggGrader);
                }
            });
        }
    }
}
