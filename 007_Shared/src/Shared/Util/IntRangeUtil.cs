/*
 * Formats integers as a compact list. Duplicates are dropped and values sorted; runs of three or
 * more become start-end, shorter runs are listed singly, and empty input gives an empty string.
 */
namespace Shared.Util;

public static class IntRangeUtil
{
    public static string ToGroupedRangeString(IEnumerable<int> source)
    {
        var list = source.Distinct().OrderBy(x => x).ToList();
        if (list.Count == 0)
        {
            return string.Empty;
        }

        var parts = new List<string>();

        int start = list[0], prev = list[0];

        // Letting i reach Count flushes the final run. Example: {5,1,2,3,7,8} sorts to 1,2,3,5,7,8
        // and yields "1-3,5,7,8".
        for (int i = 1; i <= list.Count; i++)
        {
            bool end = i == list.Count;
            bool gap = !end && list[i] != prev + 1;

            if (end || gap)
            {
                var len = prev - start + 1;
                if (len >= 3)
                {
                    parts.Add($"{start}-{prev}");
                }
                else if (len == 2)
                {
                    parts.Add(start.ToString());
                    parts.Add(prev.ToString());
                }
                else
                {
                    parts.Add(start.ToString());
                }

                if (!end)
                {
                    start = prev = list[i];
                }
            }
            else
            {
                prev = list[i];
            }
        }

        return string.Join(",", parts);
    }
}
