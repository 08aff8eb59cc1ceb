using UnityEngine;

/// <summary>
/// Support for Lists in JSonUtility
/// Just encase your list in brackets []
/// </summary>
public static class JsonUtilityExtension
{

    [System.Serializable]
    private class Wrapper<T>
    {
        public T[] array;
    }

    /// <summary>
    /// This method takes a string and returns an array of given type
    /// </summary>
    public static T[] getJsonArray<T>(this string json)
    {
        // JsonUtility cannot parse a top-level array, so the array is wrapped as the field of an
        // object. For example, [1,2] becomes { "array": [1,2]}.
        string newJson = "{ \"array\": " + json + "}";
        Wrapper<T> wrapper = JsonUtility.FromJson<Wrapper<T>>(newJson);
        return wrapper.array;
    }

    /// <summary>
    /// This method takes an array and returns it as the JSON array that getJsonArray reads
    /// </summary>
    public static string toJsonArray<T>(this T[] array)
    {
        // JsonUtility cannot write a top-level array either, so the array is written as the field of
        // an object and taken out again. For example, { "array": [1,2]} becomes [1,2].
        string json = JsonUtility.ToJson(new Wrapper<T> { array = array });
        int start = json.IndexOf(':') + 1;
        return json.Substring(start, json.LastIndexOf('}') - start);
    }
}
