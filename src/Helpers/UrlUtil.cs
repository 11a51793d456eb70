using System;
using System.Text;
using System.Web;

namespace MineVik.Helpers
{
  public static class UrlUtil
  {
    /// <summary>
    /// Returns the key's value from the query string, or "" when it is absent. The URL is
    /// lowercased first, so key must be lowercase and the value comes back lowercase.
    /// </summary>
    public static string GetValue(string key, string url)
    {
      var result = "";
      if (!string.IsNullOrEmpty(url))
      {
        var querystringVar = "?" + key + "=";
        url = url.ToLower();
        if (!url.Contains(querystringVar))
          querystringVar = "&" + key + "=";

        var urlvar = url.IndexOf(querystringVar);
        // Only a match after index 0 counts. A URL that starts with the "?key=" or "&key=" prefix
        // itself yields "".
        if (urlvar > 0)
        {
          urlvar += querystringVar.Length;
          // The value runs to the next "&" or to the end. For example, "a?x=1&y=2" with key "y"
          // gives "2".
          var intLength = url.IndexOf('&', urlvar) - urlvar;
          if (intLength < 0)
            intLength = url.Length - urlvar;
          result = url.Substring(urlvar, intLength);
        }
      }
      return result;
    }

    /// <summary>
    /// A null or empty url is never local.
    /// </summary>
    public static bool IsLocalUrl( string thisHost, string url)
    {
      if (string.IsNullOrEmpty(url))
      {
        return false;
      }

      // Absolute URL, compare hosts
      Uri absoluteUri;
      // Absolute URLs match on host only, case-insensitively. Scheme and port are not compared.
      // Outside Windows (and in the browser) a rooted path such as "/pay" parses as an absolute
      // file URI with no host; it is a relative URL and goes on below.
      if (Uri.TryCreate(url, UriKind.Absolute, out absoluteUri) && absoluteUri.Host.Length > 0)
      {
        return string.Equals(thisHost, absoluteUri.Host, StringComparison.OrdinalIgnoreCase);
      }
      // Relative URL; make sure there aren't any sneaky schemes in there
      return !url.StartsWith("http:", StringComparison.OrdinalIgnoreCase)
        && !url.StartsWith("https:", StringComparison.OrdinalIgnoreCase)
        && Uri.IsWellFormedUriString(url, UriKind.Relative);
    }
    /// <summary>
    /// Keeps only keys containing "utm" (case-sensitive substring) and rebuilds them, turning the
    /// first "&amp;" into "?". For example, "?a=1&amp;utm_source=x" gives "?utm_source=x". Values
    /// are written decoded.
    /// </summary>
    public static string ExtractUtmParameters(string url)
    {
      var stringBuilder = new StringBuilder();
      if (!string.IsNullOrEmpty(url))
      {
        // trim off leading / or ? if it's there
        url = url.TrimStart('/', '?');

        var query = HttpUtility.ParseQueryString(url);

        foreach (var key in query)
        {
          // ParseQueryString gives a null key for parts without "=", so those are skipped.
          if (!string.IsNullOrEmpty((string) key) && ((string) key).Contains("utm"))
          {
            foreach (var value in query.GetValues((string) key))
            {
              stringBuilder.Append("&");
              stringBuilder.Append(key);
              stringBuilder.Append("=");
              stringBuilder.Append(value);
            }
          }
        }
        if (stringBuilder.Length > 0)
        {
          stringBuilder[0] = '?';
        }
      }

      return stringBuilder.ToString();
    }
    
    /// <summary>
    /// Port -1 makes UriBuilder drop the port, so the scheme default applies.
    /// </summary>
    public static string ReplaceHost(string url, string newHostName, int port = -1)
    {
      UriBuilder uriBuilder = new UriBuilder(url);
      uriBuilder.Host = newHostName;
      uriBuilder.Port = port;

      return uriBuilder.Uri.ToString();
    }
    
    public static string ReplaceHostUrl(string url, string newHostUrl)
    {
      UriBuilder uriBuilder = new UriBuilder(url);
      newHostUrl = newHostUrl + uriBuilder.Path + uriBuilder.Query + uriBuilder.Fragment;
      return newHostUrl;
    }

    public static string GetHost(string url)
    {
      UriBuilder uriBuilder = new UriBuilder(url);
      return uriBuilder.Scheme + "://" + uriBuilder.Host + ":" + uriBuilder.Port;
    }
    
  }
}
