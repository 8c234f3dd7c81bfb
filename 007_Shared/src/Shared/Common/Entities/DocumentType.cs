/*
 * Defines a document type, identified by a two-letter Code. It holds fixed code strings and fixed
 * Guids for the known types, together with flags that control stock effects and which terminals
 * may use the type. The allowed statuses for a type come from its
 * DocumentTypeDocumentStatusMappings.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.ValueObjects;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities {
    public class DocumentType : BaseDbEntity {
        /// <summary>
        /// These are the two-letter codes the known types are stored under; each pairs with the Id
        /// of the same prefix below.
        /// </summary>
        public const string ASCode = "AS";
        public const string DFCode = "DF";
        public const string ECCode = "EC";
        public const string EXCode = "EX";
        public const string GRCode = "GR";
        public const string GTCode = "GT";
        public const string LPCode = "LP";
        public const string MSCode = "MS";
        public const string OPCode = "OP";
        public const string RFCode = "RF";
        public const string RMCode = "RM";
        public const string SICode = "SI";
        /// <summary>
        /// Some Ids are written in upper case and some in lower case. Guid parsing ignores case, so
        /// both forms give the same value.
        /// </summary>
        public static readonly Guid ASId = new Guid("494C21E5-A289-430D-9C6B-CC152906FE3D");
        public static readonly Guid DFId = new Guid("E2317D70-68FD-4F8C-99BC-98E16A0FBB7C");
        public static readonly Guid ECId = new Guid("A1BFCA22-4622-489A-8CD7-AF398C983009");
        public static readonly Guid EXId = new Guid("5B6C87DD-55C7-49F3-A0CE-B2131D09A190");
        public static readonly Guid GRId = new Guid("705915e7-5ee3-485d-9efb-f2856df97ce8");
        public static readonly Guid GTId = new Guid("9a8d35a9-db03-4725-9e34-f01ff85d696d");
        public static readonly Guid LPId = new Guid("ADD1AF03-7A38-44DD-834F-29B1104C6F14");
        public static readonly Guid MSId = new Guid("36EE2DCE-BEB4-434A-89D7-921CADF8AED2");
        public static readonly Guid OPId = new Guid("E5A5D53F-970E-409C-ACFC-E72876B2BF35");
        public static readonly Guid RFId = new Guid("4764D6A9-0999-444C-848A-C75010728F35");
        public static readonly Guid RMId = new Guid("6d064491-dd82-4862-9c67-f84323ae71ee");
        public static readonly Guid SIId = new Guid("FDE930E4-BCF3-4FC7-A366-103DB4B4B355");
        /// <summary>
        /// Only the enum code is stored; OperationType at the end rebuilds the richer object from
        /// it.
        /// </summary>
        public OperationTypeCode OperationTypeCode { get; set; }
        public bool AffectsStock { get; set; }
        public bool UsesInTransitLocation { get; set; }
        public string Code { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public bool IsActive { get; set; }
        /// <summary>
        /// Separate flags gate the type for fixed terminals and for mobile terminals, so a type can
        /// be offered on one kind and hidden on the other.
        /// </summary>
        public bool IsAvailableInFixedTerminal { get; set; }
        public bool IsAvailableInMobileTerminal { get; set; }
        public List<DocumentTypeDocumentStatusMapping>? DocumentTypeDocumentStatusMappings { get; set; }
        /// <summary>
        /// NotMapped keeps OperationType out of the database mapping, and OperationType.FromCode
        /// runs on each read instead of the result being cached.
        /// </summary>
        [NotMapped]
        public OperationType OperationType => OperationType.FromCode(OperationTypeCode);
    }
}
