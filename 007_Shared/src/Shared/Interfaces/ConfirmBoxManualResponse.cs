using System;

namespace Shared.Interfaces;

/// <summary>
/// Response returned by ConfirmBoxManualAsync
/// </summary>
public record ConfirmBoxManualResponse(Guid ProductionRunId, string BoxCode);
