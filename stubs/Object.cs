// Stand-in for UnityEngine's objects and components (Unity itself cannot be had here): only the members
// this project calls, and what the host needs to set a scene up. Destroyed objects compare equal to null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class SerializeField : Attribute {}

    public class Object
    {
        public string name;
        internal bool destroyed;

        public static bool operator ==( Object a, Object b )
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals( a, b );
        }

        public static bool operator !=( Object a, Object b ) => !( a == b );

        // Destroyed at the end of the frame
        public static void Destroy( Object obj )
        {
            if( obj != null ) Engine.doomed.Add( obj );
        }

        public static void DestroyObject( Object obj ) => Destroy( obj );

        // Clones the original's object and components into the scene, awakes them and returns the original's counterpart
        public static Object Instantiate( Object original )
        {
            // Unlike Unity, children are not cloned, and only position is copied, not rotation.
            var source = original as GameObject ?? ( (Component)original ).gameObject;
            var clone = new GameObject( source.name + "(Clone)" ) { tag = source.tag };
            clone.transform.position = source.transform.position;
            foreach( var component in source.components.Skip( 1 ) )
            {
                var copy = (Component)component.MemberwiseClone();
                copy.gameObject = clone;
                clone.components.Add( copy );
            }
            foreach( var component in clone.components ) Engine.Send( component, "Awake" );
            return original is GameObject ? clone : clone.components[source.components.IndexOf( (Component)original )];
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        // An asset (a prefab) stays out of the scene
        public GameObject( string name, bool asset = false )
        {
            this.name = name;
            transform = AddComponent<Transform>();
            if( !asset ) Engine.objects.Add( this );
        }

        public Renderer renderer => GetComponent<Renderer>();

        public static GameObject Find( string name ) => Engine.objects.Find( o => o.name == name );

        /// <summary>
        /// Unlike Unity, adding a component does not call its Awake; only Engine.Load and
        /// Instantiate send it.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add( component );
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public Component GetComponent( Type type ) => components.FirstOrDefault( type.IsInstanceOfType );

        /// <summary>
        /// A message with no receiver passes silently here, where Unity's default reports an error.
        /// </summary>
        public void SendMessage( string methodName, object value )
        {
            foreach( var component in components.ToArray() ) Engine.Send( component, methodName, value );
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public AudioSource audio => GetComponent<AudioSource>();
        public Renderer renderer => GetComponent<Renderer>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine( IEnumerator routine ) => Engine.Resume( this, routine );
    }

    // World position and rotation only; enumerating it gives the children
    public class Transform : Component, IEnumerable
    {
        public Vector3 position, eulerAngles;
        readonly List<Transform> children = new List<Transform>();
        Transform _parent;

        /// <summary>
        /// Unlike Unity, a child's position does not follow its parent; parenting only records the
        /// child.
        /// </summary>
        public Transform parent
        {
            get => _parent;
            set
            {
                _parent?.children.Remove( this );
                _parent = value;
                value?.children.Add( this );
            }
        }

        /// <summary>
        /// Adds Euler angles, where Unity composes rotations in local space.
        /// </summary>
        public void Rotate( Vector3 eulers ) => eulerAngles += eulers;

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }
}
