/*
 * Lets the user confirm or cancel, with a print-label choice bound to this instance through
 * DataContext.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs
{
    [ObservableObject]
    public partial class ProductionConfirmWithoutRobotHeadDialog : TerminalDialog
    {
        [ObservableProperty] protected bool printLabel;
        public bool? Result { get; private set; }

        public ProductionConfirmWithoutRobotHeadDialog()
        {
            InitializeComponent();
            DataContext = this;
        }

        [RelayCommand]
        private void Cancel()
        {
            DialogResult = false;
        }

        [RelayCommand]
        private void Confirm()
        {
            // Result stays null on cancel, so callers can tell a cancel apart from a confirm
            // without printing, which gives false.
            Result = PrintLabel;
            DialogResult = true;
        }
    }
}
