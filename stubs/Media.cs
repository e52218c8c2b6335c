// Stand-in for UnityEngine's sound, text, renderers and animation (Unity itself cannot be had here). Nothing
// is drawn or played: each change a player would see or hear is printed once.
using System.Collections;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1;
        public bool loop;

        public void Play() => Engine.Show( this, "plays " + clip.name );

        public void PlayOneShot( AudioClip clip ) => Engine.Show( this, "plays " + clip.name );

        // Plays from an object of its own at the point, destroyed when the clip ends
        public static void PlayClipAtPoint( AudioClip clip, Vector3 position )
        {
            var source = new GameObject( "One shot audio" ).AddComponent<AudioSource>();
            source.transform.position = position;
            source.clip = clip;
            source.Play();
            Engine.Resume( source, DestroyAfter( source.gameObject, clip.length ) );
        }

        static IEnumerator DestroyAfter( GameObject gameObject, float seconds )
        {
            yield return new WaitForSeconds( seconds );
            Destroy( gameObject );
        }
    }

    public class Texture : Object {}

    public class Material : Object
    {
        Texture _mainTexture;

        public Texture mainTexture
        {
            get => _mainTexture;
            set => Engine.Show( this, "texture " + ( _mainTexture = value ).name );
        }
    }

    public class Renderer : Component
    {
        public Material material;
        bool _enabled = true;

        public bool enabled
        {
            get => _enabled;
            set
            {
                if( _enabled != value ) Engine.Show( this, ( _enabled = value ) ? "shown" : "hidden" );
            }
        }
    }

    public class Sprite : Object
    {
        public Bounds bounds;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class ParticleSystem : Component {}

    public class TextMesh : Component
    {
        string _text;

        public string text
        {
            get => _text;
            set
            {
                if( _text != value ) Engine.Show( this, _text = value );
            }
        }
    }

    public class GUIText : Behaviour
    {
        string _text;

        public string text
        {
            get => _text;
            set
            {
                if( _text != value ) Engine.Show( this, _text = value );
            }
        }
    }

    // Holds the state it was told to play; nothing is animated
    public class Animator : Behaviour
    {
        public float speed = 1, normalizedTime;
        public string state;

        public void Play( string stateName, int layer, float normalizedTime )
        {
            state = stateName;
            this.normalizedTime = normalizedTime;
        }
    }
}
