using System.Linq;
using UnityEngine;
using Xunit;

public class ControlTests : GameTest
{
    [Fact]
    public void TappedMachinesOptionsChangeSorterHopperAndDispenser()
    {
        StartGame();
        BasicSorter sorter = Spawn("BasicSorter", -2).GetComponent<BasicSorter>();
        BasicHopper hopper = Spawn("BasicHopper", 0).GetComponent<BasicHopper>();
        DispenserMachineClass dispenser = Spawn("Dispenser", 2).GetComponent<DispenserMachineClass>();
        Play("click ActionButton");
        Tap(sorter.gameObject);
        Assert.True(Shown("MachineOptionsCanvas"));
        Assert.False(Shown("HopperOptions"));
        Assert.False(Shown("DispenserOptions"));
        Play("toggle SorterDirtNugget_Left on", "toggle SorterGoldIngot_Right on", "click SorterOK");
        Assert.Equal(new[] { "nugget_dirt" }, sorter.MachineOutTop);
        Assert.Equal(new[] { "ingot_gold" }, sorter.MachineOutBottom);
        Assert.False(Shown("MachineOptionsCanvas"));

        Tap(hopper.gameObject);
        Play("slide HopperRate 3", "click HopperFlip", "click HopperOK");
        Assert.Equal("Rate: 3 seconds / unit", Text("HopperRateText"));
        Assert.Equal(3, hopper.MachineRate);
        Assert.Equal(1, hopper.FlipHeader);
        Assert.Equal(-1, hopper.transform.up.y, 3);

        Tap(dispenser.gameObject);
        Play("toggle DispenserUnknown_Left on", "click DispenserOK");
        Assert.Equal(new[] { "blob_unknown" }, dispenser.InputFilter.Select(item => item.name));
        Assert.Same(dispenser.InputFilter, dispenser.OutputItems);
    }

    [Fact]
    public void PlacedMachineMovesWithOneFingerAndTurnsWhenTappedInOptionsMode()
    {
        StartGame();
        GameObject roller = Spawn("Roller", 0, 2);
        Play("touch 960 848.57", "touch 1114.3 694.3", "lift");
        Assert.Equal(1, Near("Roller", 1, 1, 0.01f));
        GameManager.blockMachineMovement = true;
        Play("touch 1114.3 694.3", "touch 960 848.57", "lift");
        GameManager.blockMachineMovement = false;
        Assert.Equal(1, Near("Roller", 1, 1, 0.01f));
        Play("click ActionButton");
        Tap(roller);
        Assert.Equal(1, roller.transform.right.y, 3);
        Assert.Equal(1, Near("Roller", 1, 1, 0.01f));
    }

    [Fact]
    public void CameraPansWithTwoFingersAndPinchZooms()
    {
        StartGame();
        Camera camera = Camera.main;
        Play("touch 800 500 1200 500", "touch 1800 500 2200 500");
        Assert.Equal(-0.1f, camera.transform.position.x, 3);
        Assert.Equal(3.5f, camera.orthographicSize);
        Play("touch 1900 500 2100 500", "lift");
        Assert.Equal(3.6f, camera.orthographicSize, 3);
        Assert.Equal(-0.1f, camera.transform.position.x, 3);
    }

    [Fact]
    public void MusicBoxPlaysARandomTrackWhenOneEnds()
    {
        StartGame();
        AudioSource music = GameObject.Find("MusicBox").GetComponent<AudioSource>();
        Object[] tracks = Resources.LoadAll("Music", typeof(AudioClip));
        Assert.Same(tracks[0], music.clip);
        Assert.True(music.isPlaying);
        Play("wait 62.5");
        Assert.True(music.isPlaying);
        Assert.Contains(music.clip, tracks);
    }
}
