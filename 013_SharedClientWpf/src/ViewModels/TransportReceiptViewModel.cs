/*
 * Two commands each open a modal dialog and wait for it to close: one reads a document barcode and
 * one handles document integration by QR. Neither reads a result back from its dialog.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Shared.Client.Wpf.ViewModels
{
    public partial class TransportReceiptViewModel : ObservableObject
    {
        public TransportReceiptViewModel()
        {
        }


        [RelayCommand]
        public async Task ReadBarcode()
        {
            var popupWindow = new Shared.Client.Wpf.Dialogs.DocumentBarcodeDialog();
            popupWindow.ShowDialog();

            await Task.CompletedTask;
        }
        [RelayCommand]
        public async Task ReadQR()
        {
            var popupWindow = new Shared.Client.Wpf.Dialogs.DocumentIntegrationDialog();
            popupWindow.ShowDialog();

            await Task.CompletedTask;
        }
    }
}
