/*
 * Checks scene 1 of the host frame by frame: each test sets the static Scenes fields, loads the
 * scene, runs Frames with optional input lines such as "down 320 384", then checks found objects
 * or the captured console text. Network tests serve text from a local HttpListener. They use a
 * freshly probed port with no listener to make a fetch fail. Tap tests attach a Recorder to the
 * Banner object to see which tap callbacks reach it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Library;
using UnityEngine;
using Xunit;

public class LibraryTests : SceneTest
{
    /// <summary>
    /// Keeps the order of tap callbacks, so a test can check that a press and then a release
    /// arrived.
    /// </summary>
    class Recorder : TapBehaviour
    {
        public readonly List<string> taps = new List<string>();
        public override void TapDown( ref RaycastHit hit ) => taps.Add( "down" );
        public override void TapUp( ref RaycastHit hit ) => taps.Add( "up" );
    }

    // An address on this machine where no server listens
    static string FreeAddress()
    {
        // Port 0 lets the system pick an unused port, and stopping the probe leaves that port with
        // no listener.
        var probe = new TcpListener( IPAddress.Loopback, 0 );
        probe.Start();
        int port = ( (IPEndPoint)probe.LocalEndpoint ).Port;
        probe.Stop();
        return $"http://127.0.0.1:{port}/";
    }

    // A server there: /link answers the link text, anything else 404
    static HttpListener Serve( out string address )
    {
        address = FreeAddress();
        var server = new HttpListener();
        server.Prefixes.Add( address );
        server.Start();
        // Answers requests in the background while the listener runs, and the callers' using
        // statements stop it when the test ends.
        Task.Run( async () =>
        {
            while( server.IsListening )
            {
                var context = await server.GetContextAsync();
                // Only /link gets a body; any other path, such as the image path in the failure
                // test, gets 404 with no body.
                if( context.Request.Url.AbsolutePath == "/link" ) context.Response.OutputStream.Write( Encoding.UTF8.GetBytes( "https://localhost/more" ) );
                else context.Response.StatusCode = 404;
                context.Response.Close();
            }
        } );
        return server;
    }

    [Fact]
    public void BannerShowsTheFetchedImageAndOpensTheFetchedLinkOnAClick()
    {
        var image = Path.GetTempFileName();
        File.WriteAllBytes( image, new byte[] { 137, 80, 78, 71 } );
        using var server = Serve( out var address );
        // The image comes from a local file URI, and the check below expects the banner texture to
        // be named after that URI.
        Scenes.imageUrl = new Uri( image ).AbsoluteUri;
        Scenes.linkTextUrl = address + "link";
        Scenes.Load( 1 );
        Frames( 2 );
        Assert.Equal( Scenes.imageUrl, Find<Renderer>( "Banner" ).material.mainTexture.name );
        // Position 320 384 is where these tests tap the Banner, as the Recorder test confirms.
        Frames( 1, "down 320 384" );
        Assert.Contains( "open https://localhost/more", output.ToString() );
    }

    [Fact]
    public void FailedFetchesChangeNothingAndWithoutALinkAClickOpensNothing()
    {
        using var server = Serve( out var address );
        Scenes.imageUrl = address + "image.png";
        // A second probed port has no server, so the link fetch fails, while the image fetch gets
        // 404.
        Scenes.linkTextUrl = FreeAddress() + "link";
        Scenes.Load( 1 );
        Frames( 2 );
        Frames( 1, "down 320 384" );
        Assert.Null( Find<Renderer>( "Banner" ).material.mainTexture );
        Assert.DoesNotContain( "open", output.ToString() );
    }

    [Fact]
    public void WindowBuildsItsFrameOfTilesWithACollider()
    {
        Scenes.Load( 1 );
        Frames( 1 );
        var window = GameObject.Find( "Window" );
        var tiles = window.transform.Cast<Transform>()
            .Select( t => $"{t.position.x} {t.position.y} {t.GetComponent<Animator>().normalizedTime * 6:0}" ).OrderBy( s => s );
        var expected = new[]
        {
            "-1 -1.25 0", "1 -1.25 1", "-1 -2.75 2", "1 -2.75 3",
            "-0.5 -1.25 5", "0 -1.25 5", "0.5 -1.25 5", "-0.5 -2.75 5", "0 -2.75 5", "0.5 -2.75 5",
            "-1 -1.75 4", "-1 -2.25 4", "1 -1.75 4", "1 -2.25 4",
        };
        Assert.Equal( expected.OrderBy( s => s ), tiles );
        // Speed 0 holds each tile on its chosen frame.
        Assert.All( window.transform.Cast<Transform>(), t => Assert.Equal( 0, t.GetComponent<Animator>().speed ) );
        Assert.Equal( new Vector2( 2.5f, 2 ), window.GetComponent<BoxCollider2D>().size );

        // Hiding the view must turn off every tile's renderer.
        window.GetComponent<Window2D>().SetView( false );
        Assert.All( window.transform.Cast<Transform>(), t => Assert.False( t.renderer.enabled ) );
    }

    [Fact]
    public void ATapReachesTheTappedObjectOnPressAndRelease()
    {
        Scenes.Load( 1 );
        Frames( 1 );
        var recorder = GameObject.Find( "Banner" ).AddComponent<Recorder>();
        Frames( 1, "down 320 384" );
        Frames( 1, "up 320 384" );
        Assert.Equal( new[] { "down", "up" }, recorder.taps );
    }

    [Fact]
    public void ATapThatMissesOrLiesBeyondTheDistanceReachesNothing()
    {
        Scenes.Load( 1 );
        Frames( 1 );
        var recorder = GameObject.Find( "Banner" ).AddComponent<Recorder>();
        // At distance 9 the press cannot reach the Banner. At distance 100 the release at 320 300
        // misses it, so neither callback runs.
        Find<TouchHandler>( "Main Camera" ).distance = 9;
        Frames( 1, "down 320 384" );
        Find<TouchHandler>( "Main Camera" ).distance = 100;
        Frames( 1, "up 320 300" );
        Assert.Empty( recorder.taps );
    }
}
