// Stand-in for UnityEngine's colliders, raycasts and camera (Unity itself cannot be had here). No physics
// simulation: positions and collisions come from the host, e.g. SendMessage( "OnCollisionEnter", collision ).
using System;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component {}

    public class BoxCollider : Collider
    {
        public Vector3 center, size = new Vector3( 1, 1, 1 );
    }

    public class WheelCollider : Collider
    {
        public float motorTorque, steerAngle;
    }

    public class BoxCollider2D : Component
    {
        public Vector2 size;
    }

    public class Rigidbody : Component
    {
        public Vector3 centerOfMass;
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public static class Physics
    {
        // The nearest 3D box collider (unrotated, unscaled) that the ray meets within distance
        public static bool Raycast( Ray ray, out RaycastHit hit, float distance )
        {
            hit = new RaycastHit { distance = distance };
            foreach( var box in Engine.objects.SelectMany( o => o.components ).OfType<BoxCollider>() )
            {
                var center = box.transform.position + box.center;
                float near = 0, far = hit.distance;
                for( int i = 0; i < 3; i++ )
                {
                    float low = ( center[i] - box.size[i] / 2 - ray.origin[i] ) / ray.direction[i];
                    float high = ( center[i] + box.size[i] / 2 - ray.origin[i] ) / ray.direction[i];
                    near = Math.Max( near, Math.Min( low, high ) );
                    far = Math.Min( far, Math.Max( low, high ) );
                }
                if( near <= far ) hit = new RaycastHit { collider = box, distance = near };
            }
            return hit.collider != null;
        }
    }

    // An orthographic camera looking along +z
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main => Engine.objects.Find( o => o.tag == "MainCamera" )?.GetComponent<Camera>();

        public Ray ScreenPointToRay( Vector3 position )
        {
            float unit = 2 * orthographicSize / Screen.height;
            var offset = new Vector3( ( position.x - Screen.width / 2f ) * unit, ( position.y - Screen.height / 2f ) * unit, 0 );
            return new Ray( transform.position + offset, new Vector3( 0, 0, 1 ) );
        }
    }
}
