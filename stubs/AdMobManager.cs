// Stand-in for the AdMob ad plugin's manager: it reaches no ad service and only says what it was asked to do.
using UnityEngine;

public class AdMobManager : MonoBehaviour
{
    public static AdMobManager instance;

    void Awake() => instance = this;

    public void refresh() => System.Console.WriteLine( "ad: refresh" );

    public void show() => System.Console.WriteLine( "ad: show" );
}
