// Stand-in for RestSharp.Contrib's query-string parser: hands on to the base class library's.
using System.Collections.Specialized;

namespace RestSharp.Contrib
{
    public static class HttpUtility
    {
        public static NameValueCollection ParseQueryString(string query)
        {
            return System.Web.HttpUtility.ParseQueryString(query);
        }
    }
}
