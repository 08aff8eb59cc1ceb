// Stand-in for the JSONObject plug-in: builds a JSON tree and prints it as compact JSON.
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;

public class JSONObject
{
    public enum Type { NULL, STRING, NUMBER, OBJECT, ARRAY, BOOL }

    private Type type;
    private readonly List<string> keys = new List<string>();
    private readonly List<JSONObject> list = new List<JSONObject>();
    private string raw = "null"; // the printed value of a leaf

    /// <summary>
    /// An empty object prints as {} here, whereas the plug-in's parameterless constructor starts as
    /// NULL and prints null until a field or element is added.
    /// </summary>
    public JSONObject() : this(Type.OBJECT)
    {
    }

    public JSONObject(Type type)
    {
        this.type = type;
    }

    private static JSONObject Leaf(Type type, string raw)
    {
        JSONObject leaf = new JSONObject(type);
        leaf.raw = raw;
        return leaf;
    }

    private static JSONObject Str(string value)
    {
        return value == null ? new JSONObject(Type.NULL) : Leaf(Type.STRING, JsonConvert.ToString(value));
    }

    public void Add(string value)
    {
        Add(Str(value));
    }

    public void Add(JSONObject value)
    {
        if (type == Type.NULL)
            type = Type.ARRAY;
        list.Add(value);
    }

    public void AddField(string name, string value)
    {
        AddField(name, Str(value));
    }

    public void AddField(string name, bool value)
    {
        AddField(name, Leaf(Type.BOOL, JsonConvert.ToString(value)));
    }

    public void AddField(string name, int value)
    {
        AddField(name, Leaf(Type.NUMBER, JsonConvert.ToString(value)));
    }

    public void AddField(string name, float value)
    {
        // JSON has no NaN or infinity; those print as null.
        AddField(name, float.IsFinite(value) ? Leaf(Type.NUMBER, JsonConvert.ToString(value)) : new JSONObject(Type.NULL));
    }

    public void AddField(string name, JSONObject value)
    {
        if (type == Type.NULL)
            type = Type.OBJECT;
        keys.Add(name);
        list.Add(value);
    }

    public bool HasField(string name)
    {
        return keys.Contains(name);
    }

    public JSONObject GetField(string name)
    {
        int index = keys.IndexOf(name);
        return index < 0 ? null : list[index];
    }

    public string Print()
    {
        StringBuilder sb = new StringBuilder();
        Print(this, sb);
        return sb.ToString();
    }

    private static void Print(JSONObject node, StringBuilder sb)
    {
        if (node == null)
        {
            sb.Append("null");
            return;
        }
        bool isObject = node.type == Type.OBJECT;
        if (!isObject && node.type != Type.ARRAY)
        {
            sb.Append(node.raw);
            return;
        }
        sb.Append(isObject ? '{' : '[');
        for (int i = 0; i < node.list.Count; i++)
        {
            if (i > 0)
                sb.Append(',');
            if (isObject)
                sb.Append(JsonConvert.ToString(node.keys[i])).Append(':');
            Print(node.list[i], sb);
        }
        sb.Append(isObject ? '}' : ']');
    }
}
