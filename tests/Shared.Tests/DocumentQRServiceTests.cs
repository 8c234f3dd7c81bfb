/*
 * Round-trips documents through DocumentQRService's multi-part QR form and checks that a series is
 * readable only once all of its parts are in. The round trip runs once with each Brotli decoder,
 * inside a temporary working directory. It parses each code text back into part number, total and
 * data, the way a scanner would, and feeds the parts in reverse order.
 */
using Shared.Common.Entities;
using Shared.QR;
using Xunit;

namespace Shared.Tests;

public class DocumentQRServiceTests
{
    /// <summary>
    /// managedBrotli: read as in the browser, where the managed decoder stands in for BrotliStream.
    /// </summary>
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void Documents_split_into_mpQR_parts_read_back_in_any_order(bool managedBrotli)
    {
        // ManagedBrotli is static and the current directory is process-wide, so both are put back
        // in finally to keep them from leaking into other tests.
        DocumentQRService.ManagedBrotli = managedBrotli;
        var workDir = Directory.CreateTempSubdirectory("qr-test");
        var previous = Directory.GetCurrentDirectory();
        Directory.SetCurrentDirectory(workDir.FullName);
        try
        {
            // Forty documents with random barcodes make the payload large enough to need more than
            // one part, which the next assert checks.
            var documents = Enumerable.Range(1, 40)
                .Select(i => new Document { Id = Guid.NewGuid(), Number = i, Barcode = Guid.NewGuid().ToString("N"), CustomerName = $"Cliente {i}" })
                .ToList();
            var service = new DocumentQRService();

            var codes = service.SerializeDocuments(documents).GetParts().Select(p => p.Code).ToList();

            Assert.True(codes.Count > 1);
            // Every code has the form mpQR|index|count=data, where count equals the number of
            // parts produced.
            Assert.All(codes, c => Assert.Matches($@"^mpQR\|\d+\|{codes.Count}=", c));

            // Scanned back out of order, each code is split into its header and data.
            var scanned = new QRCodeSeries();
            foreach (var code in codes.AsEnumerable().Reverse())
            {
                // For "mpQR|2|3=xyz" the header splits into mpQR, 2 and 3, and the data is "xyz".
                var header = code[..code.IndexOf('=')].Split('|');
                scanned.AddPart(new QRCodePart(int.Parse(header[1]), int.Parse(header[2]), code[(code.IndexOf('=') + 1)..]));
            }
            var restored = service.DeserializeDocuments(scanned);

            Assert.Equal(documents.Select(d => (d.Id, d.Number, d.Barcode, d.CustomerName)),
                restored.Select(d => (d.Id, d.Number, d.Barcode, d.CustomerName)));
        }
        finally
        {
            DocumentQRService.ManagedBrotli = false;
            Directory.SetCurrentDirectory(previous);
        }
    }

    [Fact]
    public void Incomplete_series_cannot_be_read()
    {
        var series = new QRCodeSeries();
        series.AddPart(new QRCodePart(1, 2, "AAAA"));

        // A second part with the same index is refused, so only one of the two parts is held, and
        // GetData throws.
        Assert.False(series.AddPart(new QRCodePart(1, 2, "BBBB")));
        Assert.False(series.IsComplete());
        Assert.Throws<InvalidOperationException>(() => series.GetData());
    }
}
