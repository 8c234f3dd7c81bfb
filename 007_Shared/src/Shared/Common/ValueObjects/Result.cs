/*
 * Carries either a success value or a list of coded errors, each optionally tied to a field.
 */
namespace Shared.Common.ValueObjects;

public sealed record ResultError(
    string Code,
    string Message,
    string? Field = null
);

public sealed class Result<T>
{
    public bool Ok { get; init; }
    public T? Value { get; init; }
    public List<ResultError>? Errors { get; init; }

    public static Result<T> Success(T value)
        => new() { Ok = true, Value = value };

    public static Result<T> Fail(params ResultError[] errors)
        => new() { Ok = false, Errors = errors.ToList() };

    /// <summary>
    /// The single message gets an empty error code.
    /// </summary>
    public static Result<T> Fail(string error)
        => new() { Ok = false, Errors = [new ResultError(string.Empty, error)] };

    /// <summary>
    /// Returns an empty string, not null, when Errors is null or empty.
    /// </summary>
    public string? FirstErrorMessage() => Errors?.FirstOrDefault()?.Message ?? string.Empty;
}
