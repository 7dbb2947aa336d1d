// Stand-in for the Unity engine: Object, its lifetime and Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        internal static List<GameObject> pendingDestroy = new List<GameObject>();

        public virtual string name { get; set; }

        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null) && !obj.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            if (!a || !b)
            {
                return !a && !b;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object obj && this == obj;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            // The original is cast straight to GameObject, so passing a component throws
            // InvalidCastException here, while Unity clones the component's GameObject and returns
            // the matching component.
            Transform source = ((GameObject)(Object)original).transform;
            return Instantiate(original, source.position, source.rotation);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            if (!(original is GameObject source))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject copy = Clone(source, null);
            copy.name = source.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (MonoBehaviour behaviour in copy.GetComponentsInChildren<MonoBehaviour>())
            {
                behaviour.Message("Awake");
            }
            return (T)(Object)copy;
        }

        static GameObject Clone(GameObject source, Transform parent)
        {
            GameObject copy = new GameObject(source.name) { tag = source.tag };
            copy.activeSelf = source.activeSelf;
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            copy.transform.parent = parent;
            foreach (Component component in source.components)
            {
                Component fresh = (Component)Activator.CreateInstance(component.GetType());
                for (Type type = component.GetType(); type != typeof(Component); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if ((field.IsPublic || field.IsDefined(typeof(SerializeField))) && !field.IsDefined(typeof(NonSerializedAttribute)))
                        {
                            // Field values are copied as they are, with only generic lists
                            // rebuilt, so references to objects inside the source still point at
                            // the originals, whereas Unity remaps them to the clone.
                            object value = field.GetValue(component);
                            if (value is IList && field.FieldType.IsGenericType)
                            {
                                value = Activator.CreateInstance(field.FieldType, value);
                            }
                            field.SetValue(fresh, value);
                        }
                    }
                }
                copy.Attach(fresh);
            }
            foreach (Transform child in source.transform)
            {
                Clone(child.gameObject, copy.transform);
            }
            return copy;
        }

        /// <summary>
        /// Only a GameObject is queued here, so passing a component does nothing, whereas Unity
        /// removes that component from its GameObject.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                pendingDestroy.Add(gameObject);
            }
        }

        internal static void DestroyNow(GameObject gameObject)
        {
            if (gameObject.destroyed)
            {
                return;
            }
            foreach (Transform child in gameObject.transform.children.ToList())
            {
                DestroyNow(child.gameObject);
            }
            gameObject.destroyed = true;
            gameObject.transform.destroyed = true;
            foreach (Component component in gameObject.components)
            {
                component.destroyed = true;
            }
            GameObject.scene.Remove(gameObject);
            Physics2D.Release(gameObject);
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            IEnumerable<GameObject> live = GameObject.scene.Where(go => go.activeInHierarchy).ToList();
            if (typeof(T) == typeof(GameObject))
            {
                return live.Cast<T>().ToArray();
            }
            return live.SelectMany(go => go.components.OfType<T>()).ToArray();
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return FindObjectsOfType<T>().FirstOrDefault();
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
