// The start: does Unity's part. Builds scenes 0 Init, 1 Title and 2 Game in code, with the objects and
// inspector values their scene files would hold (blank placeholder clips, materials and sprites), loads
// scene 0 and runs one frame per line of standard input:
//   (blank line)         a frame with no input
//   down|held|up X Y     the left button at screen point X,Y (640x480, origin bottom left)
//   escape               the back key
// Arguments: the Title banner's image URL and link-text URL.
using System;
using System.Reflection;
using UnityEngine;
using SheneGame;

public static class Scenes
{
    public static string imageUrl, linkTextUrl;

    static void Main( string[] args )
    {
        if( args.Length == 2 )
        {
            imageUrl = args[0];
            linkTextUrl = args[1];
        }
        Load( 0 );
        for( string line; ( line = Console.ReadLine() ) != null; ) Frame( line );
    }

    public static void Load( int level )
    {
        Engine.scenes = new Action[] { Init, Title, Game };
        Engine.Load( level );
    }

    public static void Frame( string line = "" )
    {
        var words = line.Split( ' ' );
        Input.mouseDown = words[0] == "down";
        Input.mouseHeld = words[0] == "held";
        Input.mouseUp = words[0] == "up";
        Input.keyDown = words[0] == "escape" ? KeyCode.Escape : KeyCode.None;
        if( words.Length == 3 ) Input.mousePosition = new Vector3( float.Parse( words[1] ), float.Parse( words[2] ), 0 );
        Engine.Frame();
    }

    public static void Init()
    {
        new GameObject( "Manager" ).AddComponent<SheneInit.Manager>();
    }

    // The ad, the game's start on a tap, and the Library's example: a camera with TouchHandler, a banner and a window
    public static void Title()
    {
        new GameObject( "AdMob" ).AddComponent<AdMobManager>();
        new GameObject( "Manager" ).AddComponent<SheneTitle.Manager>();
        var camera = new GameObject( "Main Camera" ) { tag = "MainCamera" };
        camera.transform.position = new Vector3( 0, 0, -10 );
        camera.AddComponent<Camera>();
        camera.AddComponent<TouchHandler>();

        var banner = new GameObject( "Banner" );
        banner.transform.position = new Vector3( 0, 3, 0 );
        banner.AddComponent<Renderer>().material = new Material { name = "Banner" };
        banner.AddComponent<BoxCollider>().size = new Vector3( 4, 1, 1 );
        var loader = banner.AddComponent<Library.WebImageLoader>();
        loader.imageUrl = imageUrl;
        loader.linkTextUrl = linkTextUrl;

        var tile = new GameObject( "WindowTile", true );
        tile.AddComponent<SpriteRenderer>().sprite = new Sprite { bounds = new Bounds { size = new Vector3( 0.5f, 0.5f, 0 ) } };
        tile.AddComponent<Animator>();
        var frames = tile.AddComponent<Library.AnimatorFrameControler>();
        frames.stateName = "Frame";
        frames.frameNum = 6;
        var window = new GameObject( "Window" );
        window.transform.position = new Vector3( 0, -2, 0 );
        var window2D = window.AddComponent<Library.Window2D>();
        window2D.window = frames;
        window2D.width = 4;
        window2D.height = 3;
    }

    public static void Game()
    {
        var manager = new GameObject( "Manager" );
        manager.AddComponent<AudioSource>();
        var hat = new GameObject( "Hat", true );
        hat.AddComponent<Renderer>();
        var bom = new GameObject( "Bom", true ).AddComponent<ParticleSystem>();
        new GameObject( "OutZone" ) { tag = "OutZone" }.transform.position = new Vector3( 0, -5, 0 );

        var player = Car<MyCar>( "Player", "Player", 0, hat, bom );
        Set( player, "renders", new[] { player.renderer }, "attackSE", Clip( "attack" ) );
        var enemies = new EnemyCar[3];
        for( int i = 0; i < enemies.Length; i++ )
        {
            enemies[i] = Car<EnemyCar>( "Enemy" + ( i + 1 ), "Enemy", 10 * ( i + 1 ), hat, bom );
            var hp = new GameObject( enemies[i].gameObject.name + " hp" );
            hp.transform.parent = enemies[i].transform;
            Set( enemies[i], "text", hp.AddComponent<TextMesh>() );
        }

        Set( manager.AddComponent<SheneGame.Manager>(), "enemyCars", enemies, "clearMusic", Clip( "clear" ),
            "clearTimeText", new GameObject( "ClearTime" ).AddComponent<GUIText>(),
            "enemyNumText", new GameObject( "EnemyNum" ).AddComponent<GUIText>(), "myCar", player );
    }

    // A car with its sounds, hat, explosion and four wheels, each turning its tyre model
    static T Car<T>( string name, string tag, float x, GameObject hat, ParticleSystem bom ) where T : Car, new()
    {
        var body = new GameObject( name ) { tag = tag };
        body.transform.position = new Vector3( x, 0, 0 );
        body.AddComponent<Renderer>();
        body.AddComponent<AudioSource>();
        body.AddComponent<Rigidbody>();
        var car = Set( body.AddComponent<T>(), "engineSE", Clip( "engine" ), "crashSE", Clip( "crash" ), "maxSpeed", 1500f,
            "speed", 50f, "handling", 30f, "hatPrefab", hat, "hatMateral", new Material { name = "HatMaterial" }, "BomParticle", bom );
        foreach( var wheelName in new[] { "wheelFrontL", "wheelFrontR", "wheelRearL", "wheelRearR" } )
        {
            var wheel = new GameObject( name + " " + wheelName );
            wheel.transform.parent = body.transform;
            var tyre = new GameObject( wheel.name + " tyre" );
            tyre.transform.parent = wheel.transform;
            Set( car, wheelName, wheel.AddComponent<WheelCollider>() );
            Set( wheel.AddComponent<Tyre>(), "targetTyre", tyre );
        }
        return car;
    }

    static AudioClip Clip( string name ) => new AudioClip { name = name, length = 1 };

    // Sets inspector values by field name, as Unity's scene loader does
    static T Set<T>( T target, params object[] fieldsAndValues )
    {
        for( int i = 0; i < fieldsAndValues.Length; i += 2 )
        {
            target.GetType().GetField( (string)fieldsAndValues[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic )
                .SetValue( target, fieldsAndValues[i + 1] );
        }
        return target;
    }
}
