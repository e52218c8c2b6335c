/*
 * Runs the scene flow: Init passes to Title, which refreshes and shows the ad and moves to Game
 * after a press and release but not while the button is only held; a template scene on its own
 * never loads another.
 */
using System;
using UnityEngine;
using Xunit;

public class FlowTests : SceneTest
{
    [Fact]
    public void InitPassesToTitleWhichShowsTheAdAndStartsTheGameOnATap()
    {
        Scenes.Load( 0 );
        Frames( 2 );
        Assert.Equal( 1, Application.loadedLevel );
        Assert.Contains( "ad: refresh\nad: show\n", output.ToString() );
        Frames( 3, "held 100 100" );
        Assert.Equal( 1, Application.loadedLevel );
        Frames( 1, "down 100 100" );
        Frames( 1, "up 100 100" );
        Assert.Equal( 2, Application.loadedLevel );
        // Game loaded at the end of the release frame, so its Start runs only in the next one.
        Frames( 1 );
        Assert.Contains( "EnemyNum: CARS:3", output.ToString() );
    }

    [Fact]
    public void TheTemplateSceneRunsAndNeverMoves()
    {
        Engine.scenes = new Action[] { () => new GameObject( "Manager" ).AddComponent<_hoge.Manager>() };
        Engine.Load( 0 );
        Frames( 3, "down 1 1" );
        Frames( 3, "escape" );
        Assert.Single( output.ToString().Split( '\n' ), line => line.EndsWith( "loaded" ) );
    }
}
