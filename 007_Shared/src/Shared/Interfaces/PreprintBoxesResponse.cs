using System;
using System.Collections.Generic;

namespace Shared.Interfaces;

/// <summary>
/// Response returned by PreprintBoxesAsync
/// </summary>
public record PreprintBoxesResponse(Guid ProductionRunId, List<string> BoxCodes);
