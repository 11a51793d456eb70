namespace MineVik.Api.Models;

/// <summary>
/// Sign-in requests and results; the API fills them, and nothing in this layer reads a member.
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
