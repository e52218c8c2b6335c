// Stand-in for the Unity player (the engine cannot be had here): loads the scenes that the host builds in
// code and runs frames as Unity would, sending messages by name. No physics simulation and no renderer:
// the console is the screen and the speaker.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Unlike Unity, whose time follows the clock, each frame here adds exactly 0.02 s and runs
        /// FixedUpdate exactly once.
        /// </summary>
        const float frameTime = 0.02f;

        // The scene builders, by level number
        public static Action[] scenes;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> doomed = new List<Object>();
        internal static int? level;
        static readonly List<(Object owner, IEnumerator routine, float time)> routines = new();

        public static void Load( int n )
        {
            foreach( var obj in objects.ToArray() ) Kill( obj );
            routines.Clear();
            scenes[n]();
            Application.loadedLevel = n;
            Console.WriteLine( $"scene {n} {scenes[n].Method.Name} loaded" );
            foreach( var component in objects.SelectMany( o => o.components ).ToArray() ) Send( component, "Awake" );
        }

        // Start, FixedUpdate, OnMouseDown, Update, coroutines; then what was destroyed goes and a requested scene loads
        public static void Frame()
        {
            var behaviours = objects.SelectMany( o => o.components ).OfType<MonoBehaviour>().ToArray();
            foreach( var b in behaviours.Where( b => !b.started ) )
            {
                b.started = true;
                Send( b, "Start" );
            }
            foreach( var b in behaviours ) Send( b, "FixedUpdate" );
            // Unity sends OnMouseDown for any kind of collider; here only BoxColliders can be hit.
            if( Input.GetMouseButtonDown( 0 ) && Camera.main != null
                && Physics.Raycast( Camera.main.ScreenPointToRay( Input.mousePosition ), out var hit, float.MaxValue ) )
            {
                hit.collider.gameObject.SendMessage( "OnMouseDown", null );
            }
            foreach( var b in behaviours ) Send( b, "Update" );
            foreach( var r in routines.Where( r => r.time <= Time.time ).ToArray() )
            {
                routines.Remove( r );
                if( r.owner != null ) Resume( r.owner, r.routine );
            }
            foreach( var obj in doomed ) Kill( obj );
            doomed.Clear();
            if( level is int next )
            {
                level = null;
                Load( next );
            }
            Time.time += frameTime;
            Input.mouseDown = Input.mouseHeld = Input.mouseUp = false;
            Input.keyDown = KeyCode.None;
        }

        // Runs a coroutine to its next yield: WaitForSeconds waits that long, anything else a frame
        internal static void Resume( Object owner, IEnumerator routine )
        {
            if( !routine.MoveNext() ) return;
            var wait = routine.Current as WaitForSeconds;
            routines.Add( ( owner, routine, Time.time + ( wait == null ? frameTime : wait.seconds ) ) );
        }

        internal static void Send( Component component, string message, object value = null )
        {
            var behaviour = component as MonoBehaviour;
            // Disabled behaviours get no message here, not even Awake, which Unity still calls on
            // a disabled script of an active object.
            if( behaviour == null || !behaviour.enabled ) return;
            for( var type = behaviour.GetType(); type != typeof( MonoBehaviour ); type = type.BaseType )
            {
                var method = type.GetMethod( message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly );
                if( method == null ) continue;
                method.Invoke( behaviour, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null );
                return;
            }
        }

        internal static void Show( Object obj, string what ) =>
            Console.WriteLine( $"{( obj is Component c ? c.gameObject.name : obj.name )}: {what}" );

        static void Kill( Object obj )
        {
            obj.destroyed = true;
            if( obj is Component component )
            {
                component.gameObject.components.Remove( component );
                return;
            }
            var gameObject = (GameObject)obj;
            foreach( Transform child in gameObject.transform ) Kill( child.gameObject );
            foreach( var c in gameObject.components ) c.destroyed = true;
            objects.Remove( gameObject );
        }
    }

    public static class Application
    {
        public static int loadedLevel;

        // Loads at the end of the frame
        public static void LoadLevel( int index ) => Engine.level = index;

        public static void OpenURL( string url ) => Console.WriteLine( $"open {url}" );
    }

    public static class Time
    {
        public static float time;
    }

    public static class Screen
    {
        /// <summary>
        /// Unity reports the actual screen size; here it is fixed at 640x480.
        /// </summary>
        public static int width = 640, height = 480;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// max is never returned, unlike Unity's float Range, which includes it.
        /// </summary>
        public static float Range( float min, float max ) => min + (float)random.NextDouble() * ( max - min );
    }

    public enum KeyCode { None = 0, Escape = 27 }

    // The host sets the button and key for one frame
    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool mouseDown, mouseHeld, mouseUp;
        public static KeyCode keyDown;

        public static bool GetMouseButtonDown( int button ) => button == 0 && mouseDown;
        public static bool GetMouseButton( int button ) => button == 0 && ( mouseDown || mouseHeld );
        public static bool GetMouseButtonUp( int button ) => button == 0 && mouseUp;
        public static bool GetKeyDown( KeyCode key ) => key == keyDown;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds( float seconds ) => this.seconds = seconds;
    }
}
