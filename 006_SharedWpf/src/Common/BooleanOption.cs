namespace Shared.Wpf.Common
{
    /// <summary>
    /// Represents a boolean value paired with a user-friendly display string.
    /// </summary>
    /// <remarks>BooleanOption is typically used to present boolean choices in user interfaces, such as
    /// dropdown menus or settings displays, where a descriptive label is needed for true and false values. This can
    /// improve accessibility and usability by clarifying the meaning of each option to users.</remarks>
    /// <param name="value">The boolean value associated with the option.</param>
    /// <param name="display">A string that describes the boolean value, intended for display in user interfaces.</param>
    public class BooleanOption(bool value, string display)
    {
        /// <summary>
        /// Read-only, fixed at construction, so an option list cannot change under a bound control.
        /// </summary>
        public bool Value { get; } = value;
        public string Display { get; } = display;
    }
}
