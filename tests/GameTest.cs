using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
    protected readonly StringWriter output = new StringWriter();
    readonly Commands player = new Commands();

    static GameTest()
    {
        Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", Path.GetTempFileName());
        Assets.Register();
    }

    protected GameTest()
    {
        Console.SetOut(output);
        Time.timeScale = 1;
        GameManager.machineOptionsMode = false;
        GameManager.initialValue = 0;
        GameManager.waste = 0;
        StatusBar.HEBonus = 1;
    }

    protected void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Play("wait 0");
    }

    protected void StartGame(string button = "NewGameButton")
    {
        Load("Start");
        Play("click " + button, "wait 0");
    }

    protected void Play(params string[] lines)
    {
        foreach (string line in lines)
        {
            player.Run(line);
        }
    }

    protected void Tap(GameObject target)
    {
        Vector3 point = Camera.main.WorldToScreenPoint(target.transform.position);
        Play("touch " + point.x.ToString(CultureInfo.InvariantCulture) + " " + point.y.ToString(CultureInfo.InvariantCulture), "lift");
    }

    protected void Feed(GameObject machine, params string[] resources)
    {
        foreach (string resource in resources)
        {
            Physics2D.Contact(Spawn(resource, machine.transform.position.x, machine.transform.position.y), machine);
            Play("wait 0");
        }
    }

    protected static GameObject Spawn(string name, float x = 0, float y = 2)
    {
        return (GameObject)UnityEngine.Object.Instantiate(Resources.Load(name), new Vector3(x, y, 1), Quaternion.identity);
    }

    protected static string Text(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    protected static bool Shown(string canvas)
    {
        return GameObject.Find(canvas).GetComponent<Canvas>().enabled;
    }

    protected static int Near(string name, float x, float y, float within = 1)
    {
        return UnityEngine.Object.FindObjectsOfType<GameObject>().Count(go => go.name == name + "(Clone)"
            && Vector2.Distance(go.transform.position, new Vector2(x, y)) <= within);
    }
}
