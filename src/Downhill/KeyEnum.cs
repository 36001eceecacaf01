using System;
using System.Reflection;

/// <summary>
/// Gives an enum member a text: a scene name, an animation state, a save key or an object name.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class KeyValueAttribute : Attribute
{
    public readonly string Value;

    public KeyValueAttribute(string value)
    {
        Value = value;
    }
}

namespace Downhill
{
    /// <summary>
    /// Reads the KeyValue text of an enum member; a member without one gives null.
    /// </summary>
    public static class KeyEnum
    {
        public static string GetKeyValue<T>(T value) where T : struct
        {
            return GetKeyValue((Enum)(object)value);
        }

        public static string GetKeyValue(Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            if (field == null) return null;
            KeyValueAttribute attr = (KeyValueAttribute)Attribute.GetCustomAttribute(field, typeof(KeyValueAttribute));
            return attr == null ? null : attr.Value;
        }
    }
}
