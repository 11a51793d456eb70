namespace MineVik.Api.Models;

/// <summary>
/// Account requests and results exchanged with the API; nothing in this layer reads a member.
/// </summary>
public class LoginModelBase
{
}

public class LoginModel : LoginModelBase
{
}

public class LoginOidcModel
{
}

public class LoginResultItem
{
}

public class RemoteLoginResultItem
{
}

public class GameUrlRequest
{
}
