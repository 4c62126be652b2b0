// Stand-in for the Unity engine's object cloning behind Object.Instantiate (UnityEngine), written for this project's
// scripts; not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        sealed class RefComparer : IEqualityComparer<Object>
        {
            public bool Equals(Object a, Object b)
            {
                return ReferenceEquals(a, b);
            }

            public int GetHashCode(Object o)
            {
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o);
            }
        }

        static readonly Assembly engineAssembly = typeof(Cloner).Assembly;
        static readonly Dictionary<Type, List<FieldInfo>> fieldCache = new Dictionary<Type, List<FieldInfo>>();

        internal static Object Clone(Object original, Transform parent, bool hasPose, Vector3 position, Quaternion rotation, bool worldStays)
        {
            if (original == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject source = original is GameObject g ? g : ((Component)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(new RefComparer());
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject copy;
            EngineHost.suppressAwake++;
            try
            {
                copy = CloneTree(source, map, pairs);
                copy.name = source.name + "(Clone)";
                foreach (KeyValuePair<Component, Component> pair in pairs)
                {
                    CopyFields(pair.Key, pair.Value, map);
                }
                if (parent != null)
                {
                    copy.transform.SetParent(parent, worldStays);
                }
                if (hasPose)
                {
                    copy.transform.position = position;
                    copy.transform.rotation = rotation;
                }
            }
            finally
            {
                EngineHost.suppressAwake--;
            }
            EngineHost.AwakeTree(copy);
            return map[original];
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject copy = new GameObject(source.name);
            copy.tag = source.tag;
            copy.activeSelfValue = source.activeSelfValue;
            map[source] = copy;
            foreach (Component c in source.components)
            {
                if (c.destroyed)
                {
                    continue;
                }
                Component n;
                if (c is Transform)
                {
                    if (c is RectTransform)
                    {
                        copy.AddComponent<RectTransform>();
                    }
                    n = copy.transform;
                }
                else
                {
                    n = (Component)Activator.CreateInstance(c.GetType(), true);
                    copy.Attach(n);
                }
                map[c] = n;
                pairs.Add(new KeyValuePair<Component, Component>(c, n));
            }
            foreach (Transform child in source.transform.children)
            {
                if (child.gameObject.destroyed)
                {
                    continue;
                }
                GameObject childCopy = CloneTree(child.gameObject, map, pairs);
                childCopy.transform.SetParent(copy.transform, false);
            }
            return copy;
        }

        static List<FieldInfo> SerializedFields(Type type)
        {
            List<FieldInfo> fields;
            if (fieldCache.TryGetValue(type, out fields))
            {
                return fields;
            }
            fields = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
            {
                bool engineType = t.Assembly == engineAssembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false))
                    {
                        continue;
                    }
                    if (engineType || f.IsPublic || f.IsDefined(typeof(SerializeField), true))
                    {
                        fields.Add(f);
                    }
                }
            }
            fieldCache[type] = fields;
            return fields;
        }

        static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in SerializedFields(from.GetType()))
            {
                object value;
                if (TryCloneValue(f.GetValue(from), f.FieldType, map, 0, out value))
                {
                    f.SetValue(to, value);
                }
            }
        }

        static bool Serializable(Type type)
        {
            // Every array type counts, jagged ones included, although Unity does not serialise
            // jagged or multidimensional arrays.
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type.IsValueType
                || typeof(Object).IsAssignableFrom(type) || type.IsArray
                || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                || (type.IsClass && type.IsDefined(typeof(SerializableAttribute), false) && !type.FullName.StartsWith("System.", StringComparison.Ordinal));
        }

        // The value the clone gets; false when the engine would not serialise such a field (it keeps its initialiser).
        static bool TryCloneValue(object value, Type declared, Dictionary<Object, Object> map, int depth, out object result)
        {
            result = value;
            if (!Serializable(declared) || depth > 10)
            {
                return false;
            }
            // A null value stays null, even in a field of a serialisable class; Unity's serialiser
            // gives such a field a new instance of the declared class.
            if (value == null || declared.IsPrimitive || declared.IsEnum || value is string)
            {
                return true;
            }
            if (value is Object o)
            {
                Object mapped;
                if (map.TryGetValue(o, out mapped))
                {
                    result = mapped;
                }
                return true;
            }
            if (value is Array array)
            {
                Type element = declared.GetElementType();
                Array copy = Array.CreateInstance(element, array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    object item;
                    TryCloneValue(array.GetValue(i), element, map, depth + 1, out item);
                    copy.SetValue(item, i);
                }
                result = copy;
                return true;
            }
            if (value is IList list && declared.IsGenericType && declared.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type element = declared.GetGenericArguments()[0];
                IList copy = (IList)Activator.CreateInstance(declared);
                foreach (object item in list)
                {
                    object clonedItem;
                    TryCloneValue(item, element, map, depth + 1, out clonedItem);
                    copy.Add(clonedItem);
                }
                result = copy;
                return true;
            }
            // Any struct is copied whole, even one without [Serializable]; Unity copies only
            // structs marked [Serializable] and its own built-in types, so there the clone's field
            // would keep its default.
            if (declared.IsValueType)
            {
                return true;
            }
            // The copy is built as the value's runtime type; without [SerializeReference] Unity
            // rebuilds the field as its declared type and drops the subclass.
            object instance = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(value.GetType());
            ConstructorInfo ctor = value.GetType().GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (ctor != null)
            {
                instance = ctor.Invoke(null);
            }
            foreach (FieldInfo f in value.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                // Nested objects copy all their fields, private and readonly ones too; Unity
                // copies only public or [SerializeField] fields at this level as well, as
                // SerializedFields does for components.
                if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsLiteral)
                {
                    continue;
                }
                object fieldValue;
                if (TryCloneValue(f.GetValue(value), f.FieldType, map, depth + 1, out fieldValue))
                {
                    f.SetValue(instance, fieldValue);
                }
            }
            result = instance;
            return true;
        }
    }
}
