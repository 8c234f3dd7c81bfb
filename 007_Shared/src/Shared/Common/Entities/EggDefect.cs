/*
 * Lists egg defect kinds by code and name. Two of them, dirty and cracked, have fixed codes and
 * Ids.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities {
    public class EggDefect : BaseDbEntity {
        public const string DirtyCode = "dirty";
        public const string CrackedCode = "cracked";
        /// <summary>
        /// Each fixed Id pairs with the code constant of the same stem, which lets code refer to
        /// these two rows without a lookup.
        /// </summary>
        public static readonly Guid DirtyId = new Guid("01D798B5-1F35-4158-AACF-EC229A5BF2E0");
        public static readonly Guid CrackedId = new Guid("527FDA19-350B-4A68-A2AF-9578A6BBBA53");
        public string Code { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
    }
}
