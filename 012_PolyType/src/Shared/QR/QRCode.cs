/*
 * Holds the text parts of a QR series. Each QRCodePart carries its position, the series size and a
 * slice of data, while QRCodeSeries collects parts in any order, reports when all have arrived and
 * joins their data in part-number order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Shared.QR;

public class QRCodePart
{
    public int PartNumber { get; }
    public int TotalParts { get; }
    public string Data { get; }
    /// <summary>
    /// This is the text placed in one QR code: the part number and the total go before the '=', and
    /// the data slice follows it.
    /// </summary>
    public string Code => $"mpQR|{PartNumber}|{TotalParts}={Data}";

    public QRCodePart(int partNumber, int totalParts, string data)
    {
        PartNumber = partNumber;
        TotalParts = totalParts;
        Data = data;
    }
}

public class QRCodeSeries
{
    private readonly List<QRCodePart> parts = new();

    public bool AddPart(QRCodePart part)
    {
        // A repeated part number is ignored and reported with false, so the first copy scanned is
        // kept.
        if (parts.Any(p => p.PartNumber == part.PartNumber))
        {
            return false;
        }
        parts.Add(part);
        return true;
    }

    public bool IsComplete()
    {
        if (parts.Count == 0)
        {
            return false;
        }
        // Only the first part's TotalParts is consulted. With a total of 3, parts 1, 3 and 2 count
        // as complete because the count matches and the three numbers differ.
        var totalExpected = parts.First().TotalParts;
        if (parts.Count == totalExpected)
        {
            var uniqueParts = parts.Select(p => p.PartNumber).Distinct().Count();
            return uniqueParts == totalExpected;
        }
        return false;
    }

    public int CountParts() => parts.Count;

    public int TotalExpectedParts()
    {
        if (!parts.Any())
        {
            return 0;
        }
        return parts.First().TotalParts;
    }

    /// <summary>
    /// This returns the internal list itself, so parts added through it skip the duplicate check.
    /// </summary>
    public List<QRCodePart> GetParts() => parts;

    public string GetData()
    {
        if (!IsComplete())
        {
            throw new InvalidOperationException("QR code series is not complete.");
        }

        // Sorting makes the joined text independent of the order the parts were scanned in.
        var orderedParts = parts.OrderBy(p => p.PartNumber);
        var combinedData = new StringBuilder();
        foreach (var part in orderedParts)
        {
            combinedData.Append(part.Data);
        }
        return combinedData.ToString();
    }
}
