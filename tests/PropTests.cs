/*
 * Checks small scene props in level 8: trigger zones, the nitro and rain toggles, and objects that
 * aim, turn or scroll each frame. Targets are moved first, and directions are read from each
 * object's forward vector after a one-second wait.
 */
using System;
using UnityEngine;
using Xunit;

public class PropTests : Scene
{
    static bool Active(string name) => Obj(name).activeSelf;

    static string Facing(string name)
    {
        // Rounding to two places and adding 0.0 turn a negative zero into 0, so a direction prints
        // as "0 0 -1" rather than "-0 0 -1".
        var f = Obj(name).transform.forward;
        return $"{Math.Round(f.x, 2) + 0.0} {Math.Round(f.y, 2) + 0.0} {Math.Round(f.z, 2) + 0.0}";
    }

    void Game() => Type("LevelSelection.Level8", "PlayScreen.Game", "wait 1");

    [Fact]
    public void TriggerZonesAnswerWhoEnters()
    {
        Game();
        // The snow stops while the player is inside the snow zone and returns on exit; entering
        // the ground cube shows the characters.
        Type("SnowCol.OnTriggerEnter Player");
        Assert.False(Active("Snow"));
        Type("SnowCol.OnTriggerExit Player");
        Assert.True(Active("Snow"));
        Type("CubeGround.OnTriggerEnter Player");
        Assert.True(Active("Character[0]") && Active("Character[14]"));
        // A passenger tagged girlinside that reaches the bus target stops running and is removed.
        var passenger = new GameObject("passenger") { tag = "girlinside" };
        passenger.GetComponent<Animator>().SetBool("Run", true);
        Type("MiniBusTargetGet.OnTriggerEnter girlinside");
        Assert.False(passenger.GetComponent<Animator>().GetBool("Run"));
        Assert.False(passenger);
        var gate = Get<Animator>("pole_Activate");
        Type("pole_Activate.OnTriggerEnter Player");
        Assert.False(gate.GetBool("Gate"));
        // The gate opens only once CubeGive is active.
        Obj("CubeGive").SetActive(true);
        Type("pole_Activate.OnTriggerEnter Player");
        Assert.True(gate.GetBool("Gate"));
        Type("camColl.OnCollisionEnter busgate", "camColl.OnTriggerEnter Player");
        Assert.Contains("Collision with busgate\ntrig Player (UnityEngine.Collider)", Output);
    }

    [Fact]
    public void NosAndRainToggle()
    {
        Game();
        Type("NosHere.NosOn");
        Assert.True(Active("nos1") && Active("nos2"));
        Type("NosHere.NosOff");
        Assert.False(Active("nos1") || Active("nos2"));
        Type("LeaveRain.rainleave");
        Assert.True(Active("rain"));
        Type("LeaveRain.rainleave");
        Assert.False(Active("rain"));
    }

    [Fact]
    public void PropsAimTurnAndScroll()
    {
        Game();
        Obj("Target").transform.position = new Vector3(10, 0, 0);
        Obj("busgate").transform.position = new Vector3(0, 0, -5);
        Obj("Cubes").transform.position = new Vector3(-2, 0, 0);
        // Turning 90 degrees about y for one second leaves the rotating object facing +x, and the
        // aiming objects face the points just set.
        Host.Find<RotateBehaviour>("RotateBehaviour").RotationAmount = new Vector3(0, 90, 0);
        Type("wait 1");
        Assert.Equal("1 0 0", Facing("LookAtBehaviour"));
        Assert.Equal("0 0 -1", Facing("TargetAim"));
        Assert.Equal("-1 0 0", Facing("TargetAim2"));
        Assert.Equal("0 0 1", Facing("LookAtCameraBehaviour"));
        Assert.Equal("1 0 0", Facing("RotateBehaviour"));
        var scroll = Get<Renderer>("ScrollBehaviour");
        Assert.Equal("(1, 0)", scroll.material.GetTextureOffset("_MainTex").ToString());
        // Disabling the renderer stops the scroll, and moving the camera behind turns the
        // camera-facing object round.
        scroll.enabled = false;
        Obj("Main Camera").transform.position = new Vector3(0, 50, -10);
        Type("wait 1");
        Assert.Equal("(1, 0)", scroll.material.GetTextureOffset("_MainTex").ToString());
        Assert.Equal("0 0 -1", Facing("LookAtCameraBehaviour"));
    }
}
