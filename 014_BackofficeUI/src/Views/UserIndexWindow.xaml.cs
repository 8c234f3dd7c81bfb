/*
 * Resolves a UserIndexVM from the service locator, hands it this window and binds it as the data
 * context.
 */
using Backoffice.UI.ViewModels;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

public partial class UserIndexWindow : BackofficeWindow
{
    public UserIndexWindow()
    {
        InitializeComponent();
        var viewModel = Shared.DI.Infrastructure.ServiceLocator.GetRequiredService<UserIndexVM>();
        viewModel.Window = this;
        DataContext = viewModel;
    }
}
