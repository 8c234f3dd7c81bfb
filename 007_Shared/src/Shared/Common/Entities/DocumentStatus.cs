/*
 * Defines document statuses as rows identified by a text Code. It also holds fixed code strings
 * and fixed Guids for the known statuses. Both Color and Grouping are worked out from Code on
 * every read, so changing Code changes them at once.
 */
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities {
    public class DocumentStatus : BaseDbEntity {
        /// <summary>
        /// The code constants are the values that Color and Grouping match against, so a stored
        /// Code must equal one of them exactly for those switches to pick it out.
        /// </summary>
        public const string CanceledCode = "canceled";
        public const string ClosedCode = "closed";
        public const string ConfirmedCode = "confirmed";
        public const string DraftCode = "draft";
        public const string FinishedCode = "finished";
        public const string InProgressCode = "in_progress";
        public const string InTransitCode = "in_transit";
        public const string OpenCode = "open";
        public const string QualityControlCode = "quality_control";
        public const string ReadyCode = "ready";
        /// <summary>
        /// The fixed Ids let code refer to a known status row without looking it up by Code.
        /// </summary>
        public static readonly Guid CanceledId = new Guid("5D435218-B277-40F2-9D4D-97FE58008188");
        public static readonly Guid ClosedId = new Guid("4CA1E301-DA50-44D9-B332-CCB8CD654E92");
        public static readonly Guid ConfirmedId = new Guid("BA9ABDB2-F8FB-48B9-85D6-8DF26A3C8D24");
        public static readonly Guid DraftId = new Guid("8C23579A-FB30-40E4-96C7-151E05CB22A6");
        public static readonly Guid FinishedId = new Guid("05D014B8-CA90-4B98-8A24-EB972EEF0BBC");
        public static readonly Guid InProgressId = new Guid("479C4560-9487-4C6C-9ED2-CCD2D29018DC");
        public static readonly Guid InTransitId = new Guid("178A7BDE-1FF8-40CA-AA2E-685412159003");
        public static readonly Guid OpenId = new Guid("88024AF3-02EF-4FED-A2BB-ACED6D21D6A6");
        public static readonly Guid QualityControlId = new Guid("00E19279-ED4F-48AA-A1FB-0788F65A3EAD");
        public static readonly Guid ReadyId = new Guid("4FB6C1F9-9181-40E3-A64D-DE9DC30DFDA2");
        #region Properties
        /// <summary>
        /// Maps Code to a hex display colour, and any code not listed falls through to "#000000".
        /// The match is exact and case-sensitive, so for example "Draft" with a capital D gives
        /// black, while "draft" gives "#A0AEC0".
        /// </summary>
        public string Color => Code switch {
            DraftCode => "#A0AEC0",
            OpenCode => "#28A745",
            InProgressCode => "#FFC107",
            InTransitCode => "#17A2B8",
            QualityControlCode => "#9C27B0",
            ReadyCode => "#007BFF",
            FinishedCode => "#4CAF50",
            ClosedCode => "#6C757D",
            CanceledCode => "#FF6B6B",
            ConfirmedCode => "#1976D2",
            _ => "#000000"
        };
        public string Code { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        /// <summary>
        /// Derived from Code and not stored: only the closed status is in the Closed group.
        /// </summary>
        [NotMapped]
        public DocumentStatusGrouping Grouping => Code switch {
            ClosedCode => DocumentStatusGrouping.Closed,
            CanceledCode => DocumentStatusGrouping.Canceled,
            _ => DocumentStatusGrouping.Open
        };
        #endregion
    }
}
