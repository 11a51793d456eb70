namespace MineVik.Api.Models;

/// <summary>
/// Map payloads returned unwrapped by MapClient.
/// </summary>
public class MapItem
{
}

public class CallariaMapItem
{
}
