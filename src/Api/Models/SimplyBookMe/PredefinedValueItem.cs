/*
 * Holds a client's name, email and phone plus named field values, in lower-case property names
 * that are serialised as written.
 */
namespace MineVik.Api.Models.SimplyBookMe;

public class PredefinedValueItem
{
    public PredefinedValueItemClient? client { get; set; }
    public Dictionary<string, string> fields { get; set; }
}

public class PredefinedValueItemClient
{
    public string? name { get; set; }
    public string? email { get; set; }
    public string? phone { get; set; }
}
