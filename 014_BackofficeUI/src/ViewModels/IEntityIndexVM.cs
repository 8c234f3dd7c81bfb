/*
 * Describes what a paged, searchable entity list binds to: its grid columns, paging state, search
 * text, and async commands for refreshing, editing and moving between pages.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Wpf.Common;

namespace Backoffice.UI.ViewModels;

/// <summary>
/// Contract for paginated and searchable entity index view models.
/// </summary>
public interface IEntityIndexVM<TEntity> where TEntity : class
{
    /// <summary>
    /// Column models from which the view builds its data grid.
    /// </summary>
    ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    int CurrentPage { get; set; }

    int TotalPages { get; set; }

    int PageSize { get; set; }

    string SearchQuery { get; set; }

    IAsyncRelayCommand RefreshCommand { get; }

    IAsyncRelayCommand AddCommand { get; }

    IAsyncRelayCommand EditCommand { get; }

    IAsyncRelayCommand SearchCommand { get; }

    IAsyncRelayCommand DeleteCommand { get; }

    IAsyncRelayCommand GoFirstCommand { get; }

    IAsyncRelayCommand GoLastCommand { get; }

    IAsyncRelayCommand GoNextCommand { get; }

    IAsyncRelayCommand GoPreviousCommand { get; }

    /// <summary>
    /// Unlike the other paging commands, this one takes its target as an untyped command parameter.
    /// </summary>
    IAsyncRelayCommand<object> GoPageCommand { get; }
}
