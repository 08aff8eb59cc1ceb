/*
 * Turns any object into a JSONObject by reflection, down to a given depth. Enumerables become JSON
 * arrays of their elements. Other objects become JSON objects of their fields and properties:
 * simple values are written as en-US strings, and anything else is recursed into with depth
 * reduced by one. Errors on single elements or members are swallowed or logged, so one bad member
 * does not stop the rest.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class ObjectExtension
{
    // Instantiate culture info for JSON conversion as U.S EN
    static CultureInfo enCultureInfo = new CultureInfo("en-US");
    public static JSONObject AsJSON(this object o, int depth)
    {
        // depth bounds the recursion. Example: AsJSON(x, 1) calls nested members with depth 0, and
        // those come back null.
        if (o == null || depth <= 0)
        {
            return null;
        }
        // IList and its children are POJO objects that we want 
        // to deconstruct differently than the way the JSON SDK does.
        if (o is IEnumerable)
        {
            JSONObject j = new JSONObject(JSONObject.Type.ARRAY);
            foreach (object objArrElement in (IEnumerable)o)
            {
                try
                {
                    if (objArrElement is string || objArrElement is String)
                    {
                        j.Add(objArrElement.ToString());
                    }
                    else if (objArrElement is byte || objArrElement is Byte)
                    {
                        // A byte is added as its decimal text, so 255 becomes "255".
                        j.Add(Convert.ToString(objArrElement.ToString(), enCultureInfo));
                    }
                    else
                    {
                        j.Add(objArrElement.AsJSON(depth - 1));
                    }
                }
                catch (Exception) { }
            }
            return j;
        }

        JSONObject jo = new JSONObject(JSONObject.Type.OBJECT);

        try
        {
            // GetMembers also returns methods, constructors and events. Only fields and properties
            // get past the check below.
            MemberInfo[] mi = o.GetType().GetMembers(
                BindingFlags.Public |
                BindingFlags.Instance |
                BindingFlags.NonPublic);
            foreach (MemberInfo memberInfo in mi)
            {
                // get rid of auto-props backing store fields
                // get rid of list class for list fields
                if (memberInfo.Name == null ||
                    memberInfo.Name.Contains("k__BackingField") ||
                    memberInfo.Name.Contains("m_ObjectToDataMap") ||
                    memberInfo.Name.Contains("m_value") ||
                    (memberInfo.DeclaringType.FullName.Contains("System.Char") && memberInfo.Name.Contains("m_value")))
                {
                    continue;
                }
                try
                {
                    FieldInfo fieldInfo = memberInfo as FieldInfo;
                    PropertyInfo readableProp = memberInfo as PropertyInfo;
                    if ((fieldInfo != null) || (readableProp != null))
                    {
                        Type memberType = fieldInfo == null ? readableProp.PropertyType : fieldInfo.FieldType;
                        // A Class entry naming the declaring type of the first property met is
                        // added once per object.
                        if ((readableProp != null) && (!jo.HasField("Class")))
                        {
                            jo.AddField("Class", readableProp.DeclaringType.ToString());
                        }
                        object refObj = fieldInfo == null ? readableProp.GetValue(o, null) : fieldInfo.GetValue(o);
                        // Null members are left out of the output.
                        if (refObj != null)
                        {
                            // Booleans keep their JSON boolean type instead of becoming text.
                            if (memberType == typeof(bool))
                            {
                                jo.AddField(memberInfo.Name, ((bool)refObj));
                            }
                            else
                            {
                                bool isValueType = memberType.GetType().IsValueType || memberType.GetType().IsPrimitive;
                                if (isValueType || memberType == typeof(string) ||
                                             memberType == typeof(int) ||
                                             memberType == typeof(double) ||
                                             memberType == typeof(float) ||
                                             memberType == typeof(Int64))
                                {
                                    // Values are written as en-US text, so 1.5 becomes "1.5"
                                    // rather than "1,5".
                                    jo.AddField(memberInfo.Name, Convert.ToString(refObj, enCultureInfo));
                                }
                                else
                                {
                                    jo.AddField(memberInfo.Name, refObj.AsJSON(depth - 1));
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Debug.Log(e);
                }
            }
        }
        catch (Exception e)
        {
            Debug.Log(e);
        }
        return jo;
    }
}
