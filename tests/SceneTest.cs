using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

// Tests load the host's scenes and run frames through it, reading what the console shows a player
public abstract class SceneTest
{
    protected readonly StringWriter output = new StringWriter();

    protected SceneTest() => Console.SetOut( output );

    protected static void Frames( int count, string line = "" )
    {
        for( int i = 0; i < count; i++ ) Scenes.Frame( line );
    }

    protected static T Find<T>( string name ) where T : Component => GameObject.Find( name ).GetComponent<T>();

    protected static void Collide( string name, string other ) =>
        GameObject.Find( name ).SendMessage( "OnCollisionEnter", new Collision { gameObject = GameObject.Find( other ) } );
}
