namespace Server.Client.Models;

/// <summary>
/// The five checks of the quality control dialog, each ticked or not.
/// </summary>
public class DummyQualityControlModel
{
    public bool Parameter1 { get; set; }

    public bool Parameter2 { get; set; }

    public bool Parameter3 { get; set; }

    public bool Parameter4 { get; set; }

    public bool Parameter5 { get; set; }
}
