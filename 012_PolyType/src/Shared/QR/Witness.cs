using PolyType;
using Shared.Common.Entities;

namespace Shared.QR;

/// <summary>
/// Shape provider for the document list carried by the multi-part QR codes.
/// </summary>
[GenerateShapeFor<List<Document>>]
internal partial class Witness;
