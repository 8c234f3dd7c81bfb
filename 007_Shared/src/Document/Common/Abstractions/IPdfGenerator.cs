using Document.Common.Contracts;
using Document.Common.Enums;
using Document.Common.Models;

namespace Document.Common.Abstractions;

/// <summary>
/// Abstract PDF generation service
/// </summary>
public interface IPdfGenerator
{
    /// <summary>
    /// Generate PDF from HTML string
    /// </summary>
    /// <param name="html">HTML content to render</param>
    /// <param name="options">PDF generation options</param>
    /// <returns>PDF as byte array</returns>
    Task<byte[]> GenerateFromHtmlAsync(string html, PdfGenerationOptions options);

    /// <summary>
    /// Generate PDF from an object using a companion HTML template.
    /// Discovers {typeName}.html (or Html attribute path) for the HTML template.
    /// Returns null if no HTML template is found.
    /// </summary>
    Task<byte[]?> GenerateFromObjectAsync<TObject>(TObject obj, PdfGenerationOptions options)
        where TObject : class, IPdfModel;
}

/// <summary>
/// PDF generation options
/// </summary>
public record PdfGenerationOptions
{
    /// <summary>
    /// Nullable, so leaving it unset can be told apart from any chosen PdfFormat value.
    /// </summary>
    public PdfFormat? Format { get; init; }
    public bool Landscape { get; init; }
    public MarginOptions? Margin { get; init; }
    /// <summary>
    /// Defaults to true, so options created with no initializers still print backgrounds; set it to
    /// false to leave them out.
    /// </summary>
    public bool PrintBackground { get; init; } = true;
    public string? HeaderTemplate { get; init; }
    public string? FooterTemplate { get; init; }
    public bool DisplayHeaderFooter { get; init; }
    /// <summary>
    /// Defaults to 1.0, so an unset Scale means no scaling rather than the decimal default of 0.
    /// </summary>
    public double Scale { get; init; } = 1.0;
}
