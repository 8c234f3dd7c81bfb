/*
 * Defines egg production systems, each identified by an int Code from 0 to 3 with a fixed Guid for
 * every code. The static helpers turn a code, as an int or as text, into that Guid. The string
 * overload parses the text and then calls the int overload, and TryIdFromCode wraps the string
 * overload so that it returns null instead of throwing.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities {
    public class EggProductionSystem : BaseDbEntity {
        /// <summary>
        /// The int codes 0 to 3 are the only keys in CodeToIdMap, so they are the only codes the
        /// helpers accept.
        /// </summary>
        public const int OrganicCode = 0;
        public const int FreeRangeCode = 1;
        public const int BarnCode = 2;
        public const int CagedCode = 3;

        public static readonly Guid OrganicId = new Guid("22D00A39-55A7-40C9-9B3D-725EE3CC0E26");
        public static readonly Guid FreeRangeId = new Guid("0BD5CA39-2D49-4A13-A272-00B17D92E2D2");
        public static readonly Guid BarnId = new Guid("0B895690-9C81-48EA-A8C0-8209C86B3BAA");
        public static readonly Guid CagedId = new Guid("1FF59CCA-CDA7-49C8-AAD9-BCEB0E667323");

        // Mapping dictionary for code to ID
        public static readonly Dictionary<int, Guid> CodeToIdMap = new()
        {
            { OrganicCode, OrganicId },
            { FreeRangeCode, FreeRangeId },
            { BarnCode, BarnId },
            { CagedCode, CagedId }
        };

        /// <summary>
        /// Converts a code to its corresponding Guid ID
        /// </summary>
        public static Guid IdFromCode(int code)
        {
            if (CodeToIdMap.TryGetValue(code, out var id))
            {
                return id;
            }
            // Any code outside the map, for example 4 or -1, ends here with an ArgumentException.
            throw new ArgumentException($"Invalid code: {code}");
        }

        /// <summary>
        /// Converts a string code to its corresponding Guid ID
        /// </summary>
        public static Guid IdFromCode(string codeStr)
        {
            // int.TryParse with default settings accepts surrounding whitespace, so " 2" resolves
            // to BarnId, while "2.0", "abc" and null fail here.
            if (int.TryParse(codeStr, out var code))
            {
                return IdFromCode(code);
            }
            throw new ArgumentException($"Invalid code string: {codeStr}");
        }

        /// <summary>
        /// Tries to convert a string code to its corresponding Guid ID
        /// </summary>
        public static Guid? TryIdFromCode(string codeStr)
        {
            // Catches every exception from IdFromCode, so both an unparsable string such as "x"
            // and an unknown number such as "7" return null.
            try
            {
                return IdFromCode(codeStr);
            }
            catch
            {
                return null;
            }
        }

        public int Code { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public List<Product>? Products { get; set; }
    }
}
