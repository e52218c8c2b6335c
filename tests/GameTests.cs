/*
 * Checks the Game scene, built afresh by the constructor for each test, as input lines, moved
 * positions and collisions drive its cars through steering, sounds, the hat, hp text, counts and
 * scene changes.
 */
using System.Linq;
using System.Reflection;
using SheneGame;
using UnityEngine;
using Xunit;

public class GameTests : SceneTest
{
    static readonly string[] wheels = { "wheelFrontL", "wheelFrontR", "wheelRearL", "wheelRearR" };

    public GameTests() => Scenes.Load( 2 );

    [Fact]
    public void PlayerCarAcceleratesSteersByTheMouseAndCarriesItsHat()
    {
        // x 480 is right of the 640-wide screen's centre, and held keeps the button down for all
        // four frames.
        Frames( 4, "held 480 0" );
        Assert.All( wheels, w => Assert.Equal( 200, Find<WheelCollider>( "Player " + w ).motorTorque ) );
        Assert.Equal( 15, Find<WheelCollider>( "Player wheelFrontR" ).steerAngle );
        Assert.Equal( 0, Find<WheelCollider>( "Player wheelRearL" ).steerAngle );
        Assert.Equal( 2, Find<AudioSource>( "Player" ).pitch );
        // The expected angle sums the torques of the four frames: 50+100+150+200 = 500.
        Assert.Equal( 50 + 100 + 150 + 200, GameObject.Find( "Player wheelRearR tyre" ).transform.eulerAngles.x );

        GameObject.Find( "Player" ).transform.position = new Vector3( 5, 3, 7 );
        Frames( 1, "up 480 0" );
        Assert.Equal( 0, Find<WheelCollider>( "Player wheelFrontL" ).steerAngle );
        // The hat clone keeps the car's x and z but sits at height 200, not the car's 3.
        Assert.Equal( new Vector3( 5, 200, 7 ), GameObject.Find( "Hat(Clone)" ).transform.position );
    }

    [Fact]
    public void TorqueAndEnginePitchStopAtTheirCaps()
    {
        // At 50 a frame, 40 frames would reach 2000; the torque stops at the host's maxSpeed of
        // 1500 instead.
        Frames( 40 );
        Assert.All( wheels, w => Assert.Equal( 1500, Find<WheelCollider>( "Enemy2 " + w ).motorTorque ) );
        Assert.Equal( 10, Find<AudioSource>( "Player" ).pitch );
    }

    [Fact]
    public void EnemyShowsItsHpAndDiesOnTheThirdPushByThePlayer()
    {
        Frames( 1 );
        var enemy = GameObject.Find( "Enemy1" );
        // The hat is read by reflection from Car's private field before the car dies, so that it
        // can be checked as destroyed later.
        var hat = (GameObject)typeof( Car ).GetField( "hat", BindingFlags.Instance | BindingFlags.NonPublic ).GetValue( enemy.GetComponent<EnemyCar>() );
        enemy.transform.position = new Vector3( 4, 1, 2 );
        Collide( "Enemy1", "Player" );
        Collide( "Enemy1", "Enemy2" );
        Frames( 1 );
        // Only pushes by the Player cost hp: after one Player and one Enemy2 collision the text
        // shows 2.
        Assert.Equal( "2", Find<TextMesh>( "Enemy1 hp" ).text );
        Collide( "Enemy1", "Player" );
        Collide( "Enemy1", "Player" );
        Frames( 2 );
        // Destroyed Objects compare equal to null, so this holds once the car and its hat are
        // gone.
        Assert.True( enemy == null && hat == null );
        // The crash goes on sounding from its own source after the car is gone
        Assert.Equal( "crash", Find<AudioSource>( "One shot audio" ).clip.name );
        Assert.Equal( new Vector3( 4, 1, 2 ), GameObject.Find( "Bom(Clone)" ).transform.position );
        Assert.Contains( "EnemyNum: CARS:2", output.ToString() );

        Collide( "Player", "Enemy2" );
        Assert.Contains( "Player: plays attack", output.ToString() );
    }

    [Fact]
    public void EnemiesSteerAtRandomOnlyInSecondsDivisibleByFive()
    {
        // From 1.0, ten 0.02 s frames reach only 1.18, so no whole second divisible by five comes
        // and steering stays 0.
        Time.time = 1;
        Frames( 10 );
        Assert.Equal( 0, Find<WheelCollider>( "Enemy1 wheelFrontL" ).steerAngle );
        Time.time = 5;
        Frames( 1 );
        float steer = Find<WheelCollider>( "Enemy1 wheelFrontL" ).steerAngle;
        Assert.InRange( steer, -30, 30 );
        Assert.NotEqual( 0, steer );
        Assert.Equal( steer, Find<WheelCollider>( "Enemy1 wheelFrontR" ).steerAngle );
    }

    [Fact]
    public void FallenOrOutEnemiesComeBackButThePlayerDiesAndTitleLoads()
    {
        Frames( 1 );
        // Falling to y -11 and touching OutZone each put an enemy back at (0, 30, 0), and the
        // scene stays.
        GameObject.Find( "Enemy1" ).transform.position = new Vector3( 1, -11, 1 );
        Collide( "Enemy2", "OutZone" );
        Frames( 2 );
        Assert.Equal( new Vector3( 0, 30, 0 ), GameObject.Find( "Enemy1" ).transform.position );
        Assert.Equal( new Vector3( 0, 30, 0 ), GameObject.Find( "Enemy2" ).transform.position );
        Assert.Equal( 2, Application.loadedLevel );

        GameObject.Find( "Player" ).transform.position = new Vector3( 0, -11, 0 );
        // The Player's fall kills it instead: it is hidden, the crash plays from a one-shot
        // source, and Title loads a frame later.
        Frames( 1 );
        Assert.True( Find<MyCar>( "Player" ).isDie );
        Assert.False( Find<Renderer>( "Player" ).enabled );
        Assert.Contains( "One shot audio: plays crash", output.ToString() );
        Frames( 1 );
        Assert.Equal( 1, Application.loadedLevel );
    }

    [Fact]
    public void OutZoneOrTheBackKeyReturnsToTitle()
    {
        Frames( 1 );
        Collide( "Player", "OutZone" );
        Frames( 2 );
        Assert.Equal( 1, Application.loadedLevel );
        Scenes.Load( 2 );
        Frames( 1 );
        // The back key returns to Title in that same frame, as the load runs at the frame's end.
        Frames( 1, "escape" );
        Assert.Equal( 1, Application.loadedLevel );
    }

    [Fact]
    public void ClearingEveryEnemyShowsTheTimeThenTitleLoadsWhenTheMusicEnds()
    {
        Frames( 1 );
        foreach( var enemy in new[] { "Enemy1", "Enemy2", "Enemy3" } )
        {
            for( int i = 0; i < 3; i++ ) Collide( enemy, "Player" );
        }
        Frames( 2 );
        Assert.Contains( "EnemyNum: CARS:0", output.ToString() );
        Assert.Contains( "Manager: plays clear", output.ToString() );
        Assert.Equal( "CLEAR TIME\n0.04", Find<GUIText>( "ClearTime" ).text );
        // The host's clear clip lasts 1 s: the 47 frames since the pushes make 0.94 s, still in
        // Game, and 15 more pass 1 s.
        Frames( 45 );
        Assert.Equal( 2, Application.loadedLevel );
        Frames( 15 );
        Assert.Equal( 1, Application.loadedLevel );
    }
}
