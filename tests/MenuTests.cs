using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void TitleMenuChoicesOpenMainAndGameManagerActsOnThem()
    {
        StartGame();
        Assert.Contains("Play Games Authenticate(): not signed in", output.ToString());
        Assert.NotNull(GameObject.Find("EventSystem"));
        Assert.Equal(2500, GameManager.score);
        Assert.Equal(0, GameManager.playerLevel);

        PlayerPrefs.SetInt("LatestSaveFile", 3);
        PlayerPrefs.SetFloat("ScoreSave3", 777);
        PlayerPrefs.SetInt("LevelSave3", 4);
        PlayerPrefs.SetInt("NumObjectsSave3", 1);
        PlayerPrefs.SetString("Object0NameSave3", "Roller");
        PlayerPrefs.SetFloat("Object0RotationwSave3", 1);
        StartGame("ContinueButton");
        Play("wait 0.1");
        Assert.Equal(777, GameManager.score);
        Assert.Equal("$200", Text("BasicHopperPrice"));
        Assert.Equal(1, Near("Roller", 0, 0));

        StartGame("LoadButton");
        Assert.True(Shown("GameOptionsCanvas"));
        Assert.Equal(2500, GameManager.score);

        StartGame("SandboxButton");
        Assert.Equal(-1, GameManager.playerLevel);
        Assert.Equal("$100000", Text("AssemblerPrice"));
    }

    [Fact]
    public void TutorialOpensMainAfter45SecondsOrOnSkip()
    {
        GameManager.loadOnStart = 2;
        Load("Tutorial");
        Play("wait 44.5");
        Assert.Null(GameObject.Find("EventSystem"));
        Play("wait 0.6");
        Assert.NotNull(GameObject.Find("EventSystem"));
        Assert.Equal(-1, GameManager.loadOnStart);
        Assert.Equal(0, GameManager.playerLevel);

        GameManager.loadOnStart = 2;
        Load("Tutorial");
        Play("click SkipButton");
        Assert.NotNull(GameObject.Find("EventSystem"));
        Assert.Equal(-1, GameManager.loadOnStart);
    }

    [Fact]
    public void ActionButtonCyclesMoveOptionsAndSaveMenu()
    {
        StartGame();
        Image button = GameObject.Find("ActionButton").GetComponent<Image>();
        Play("click ActionButton");
        Assert.True(GameManager.machineOptionsMode);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("Rotate", button.sprite.name);
        Play("click ActionButton");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Shown("GameOptionsCanvas"));
        Assert.False(Shown("MachineShopCanvas"));
        Assert.Equal("Save", button.sprite.name);
        Play("click ActionButton");
        Assert.False(GameManager.machineOptionsMode);
        Assert.True(Shown("MachineShopCanvas"));
        Assert.False(Shown("GameOptionsCanvas"));
        Assert.Equal("Move", button.sprite.name);
    }

    [Fact]
    public void SaveWritesTheMachinesToTheSlot()
    {
        StartGame();
        Spawn("BasicSorter").GetComponent<BasicSorter>().MachineOutTop.Add("nugget_dirt");
        Play("click SaveSlot2");
        Assert.Contains("SaveSlot2 is not shown", output.ToString());
        Play("click ActionButton", "click ActionButton", "click SaveSlot2");
        Assert.Equal(2, PlayerPrefs.GetInt("LatestSaveFile"));
        Assert.Equal(2500, PlayerPrefs.GetFloat("ScoreSave2"));
        Assert.Equal(1, PlayerPrefs.GetInt("NumObjectsSave2"));
        Assert.Equal("BasicSorter", PlayerPrefs.GetString("Object0NameSave2"));
        Assert.Equal("nugget_dirt", PlayerPrefs.GetString("Object0TopFilter0Save2"));
        Assert.Equal(2f, PlayerPrefs.GetFloat("Object0PositionySave2"));
        Assert.Contains("Object0TopFilter0Save2\tnugget_dirt", System.IO.File.ReadAllText(System.Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS")));
    }

    [Fact]
    public void LoadRestoresSorterFiltersHopperRateAndFlipAndDispenserFilters()
    {
        StartGame();
        BasicSorter sorter = Spawn("BasicSorter", -2).GetComponent<BasicSorter>();
        sorter.MachineOutTop.Add("nugget_gold");
        sorter.MachineOutBottom.Add("ingot_steel");
        BasicHopper hopper = Spawn("BasicHopper", 0).GetComponent<BasicHopper>();
        hopper.MachineRate = 3;
        hopper.FlipHeader = 1;
        hopper.transform.rotation = Quaternion.AngleAxis(180, new Vector3(0, 0, 1));
        DispenserMachineClass dispenser = Spawn("Dispenser", 2).GetComponent<DispenserMachineClass>();
        dispenser.InputFilter.Clear();
        dispenser.InputFilter.Add(Resources.Load<GameObject>("nugget_dirt"));
        Play("click ActionButton", "click ActionButton", "click SaveSlot1");
        GameManager.score = 5;

        Play("click LoadSlot1");
        Assert.False(sorter);
        Assert.Equal(2500, GameManager.score);
        BasicSorter loadedSorter = Object.FindObjectOfType<BasicSorter>();
        Assert.Equal(new[] { "nugget_gold" }, loadedSorter.MachineOutTop);
        Assert.Equal(new[] { "ingot_steel" }, loadedSorter.MachineOutBottom);
        BasicHopper loadedHopper = Object.FindObjectOfType<BasicHopper>();
        Assert.Equal(3, loadedHopper.MachineRate);
        Assert.Equal(1, loadedHopper.FlipHeader);
        Assert.Equal(-1, loadedHopper.transform.up.y, 3);
        DispenserMachineClass loadedDispenser = Object.FindObjectOfType<DispenserMachineClass>();
        Assert.Equal("nugget_dirt", Assert.Single(loadedDispenser.InputFilter).name);
        Assert.Equal("nugget_dirt", Assert.Single(loadedDispenser.OutputItems).name);
    }
}
