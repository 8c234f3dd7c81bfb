/*
 * Turns a list of documents into a series of QR code text parts and back. SerializeDocuments packs
 * the list with MessagePack, compresses it with Brotli, Base64-encodes the bytes and cuts the text
 * into numbered chunks held in a QRCodeSeries. DeserializeDocuments joins a complete series and
 * runs the same steps in reverse. Both directions get their serializer from BuildSerializer so
 * their settings match, and each stage writes a copy of its bytes through TryDump.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Shared.Common.Entities;
using Nerdbank.MessagePack;


namespace Shared.QR;

public class DocumentQRService
{
    private const uint QrMagic = 0x31525144; // "DQR1" in little-endian bytes
    private const byte QrVersion = 1;
    private const int QrHeaderSize = 20;

    /// <summary>
    /// Browser WebAssembly has no native Brotli (BrotliStream throws PlatformNotSupportedException
    /// there), so the codes are read with a managed decoder.
    /// </summary>
    internal static bool ManagedBrotli = OperatingSystem.IsBrowser();

    [Flags]
    private enum QrFlags : byte
    {
        None = 0,
        CompressedBrotli = 1 << 0,
        Multipart = 1 << 1
    }

    private sealed record ParsedQrHeader(
        byte Version,
        QrFlags Flags,
        uint SeriesId,
        ushort PartNumber,
        ushort TotalParts,
        ushort ChunkLength,
        uint TotalCompressedLength);

    /// <summary>
    /// A new serializer is built per call with the same settings, so the reader decodes exactly the
    /// layout the writer produced.
    /// </summary>
    private MessagePackSerializer BuildSerializer()
    {
        return new MessagePackSerializer
        {
            PerfOverSchemaStability = true,
            SerializeDefaultValues = Nerdbank.MessagePack.SerializeDefaultValuesPolicy.Required
        }.WithHiFiDateTime();
    }

    public QRCodeSeries SerializeDocuments(List<Document> documents)
    {
        MessagePackSerializer serializer = BuildSerializer();

        byte[] rawData = serializer.Serialize<List<Document>, Witness>(documents);

        TryDump("qrCodeMP.bin", rawData);

        byte[] compressedData = CompressData(rawData);
        TryDump("qrCodeMPCompressed.bin", compressedData);

        string base64Data = Convert.ToBase64String(compressedData);

        // Every part carries 690 Base64 characters except the last. For example, 1500 characters
        // give ceil(1500/690) = 3 parts of 690, 690 and 120 characters.
        int chunkSize = 690;
        int totalParts = (int)Math.Ceiling((double)base64Data.Length / chunkSize);

        QRCodeSeries series = new();
        // Numbering starts at 1, and GetData later sorts on these numbers to rebuild the text.
        int partNumber = 1;

        for (int i = 0; i < base64Data.Length; i += chunkSize)
        {
            string chunk = base64Data.Substring(i, Math.Min(chunkSize, base64Data.Length - i));

            QRCodePart part = new(
                partNumber,
                totalParts,
                chunk);

            series.AddPart(part);

            partNumber++;
        }

        int partCount = 1;
        foreach (QRCodePart part in series.GetParts())
        {
            TryDump($"qrCode{partCount}.txt", Encoding.UTF8.GetBytes(part.Code));
            partCount++;
        }

        return series;
    }

    public List<Document> DeserializeDocuments(QRCodeSeries qrCodeSeries)
    {
        // GetData throws InvalidOperationException unless the series is complete.
        byte[] compressedData = Convert.FromBase64String(qrCodeSeries.GetData());
        byte[] rawData = DecompressData(compressedData);

        TryDump("qrCodeMPDescoded.bin", rawData);

        MessagePackSerializer serializer = BuildSerializer();
        List<Document>? result;
        try
        {
            result = serializer.Deserialize<List<Document>, Witness>(rawData);
        }
        catch
        {
            throw;
        }
        // A null result from the deserializer is turned into an empty list.
        return result ?? new List<Document>();
    }

    /// <summary>
    /// Writes to a relative path. I/O and permission failures are swallowed so dumping never stops
    /// encoding or decoding, but other exception types still propagate.
    /// </summary>
    private static void TryDump(string path, byte[] data)
    {
        try
        {
            File.WriteAllBytes(path, data);
        }
        catch (IOException)
        {
        }
        catch (UnauthorizedAccessException)
        {
        }
    }

    private static byte[] CompressData(byte[] data)
    {
        ArgumentNullException.ThrowIfNull(data);

        // The buffer is sized to the worst-case compressed length, so the single-shot TryCompress
        // has room for any input.
        byte[] buffer = new byte[BrotliEncoder.GetMaxCompressedLength(data.Length)];

        // Quality 11 and window 24 are the strongest Brotli settings, trading speed for fewer QR
        // parts.
        if (!BrotliEncoder.TryCompress(data, buffer, out int bytesWritten, quality: 11, window: 24))
        {
            throw new Exception("Internal Brotli compression error.");
        }

        // Returns the buffer as is when it was filled exactly; otherwise only the bytes written
        // are copied out.
        if (bytesWritten == buffer.Length)
        {
            return buffer;
        }

        byte[] result = new byte[bytesWritten];
        System.Buffer.BlockCopy(buffer, 0, result, 0, bytesWritten);
        return result;
    }

    private static byte[] DecompressData(byte[] compressedData)
    {
        ArgumentNullException.ThrowIfNull(compressedData);

        // In the browser the managed decoder is used instead of BrotliStream.
        if (ManagedBrotli)
            return BrotliSharpLib.Brotli.DecompressBuffer(compressedData, 0, compressedData.Length);

        using MemoryStream inputStream = new MemoryStream(compressedData);
        using BrotliStream brotliStream = new BrotliStream(inputStream, CompressionMode.Decompress);
        using MemoryStream outputStream = new MemoryStream();

        // The decompressed size is not known in advance, so the stream is copied until it ends.
        brotliStream.CopyTo(outputStream);
        return outputStream.ToArray();
    }
}
