/*
 * Plays scripted frames through Program.Main with redirected console streams, then checks the
 * scene, the game's sound settings and the printed log.
 */
using System;
using System.IO;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using UnityEngine;

[TestClass]
public class GameTests {
    /// <summary>
    /// Each line of frames becomes one frame's input, and all console output is returned as text.
    /// </summary>
    static string Play(string frames) {
        var log = new StringWriter();
        Console.SetIn(new StringReader(frames));
        Console.SetOut(log);
        Program.Main();
        return log + "";
    }

    [TestMethod]
    public void KeysAndWheelDriveTheAtoms() {
        Play("Equals\nEquals\n1\n\n");
        var sound = ((Game) MonoBehaviour.Scene[0]).SFX;
        Assert.AreEqual(2, MonoBehaviour.Scene[2].transform.localScale.x);
        Assert.AreEqual(1.5f, sound.volume);
        Assert.AreEqual(0.314f, sound.pitch, 0.04f);
        // Main builds a new Scene, so this run starts from a fresh Game.
        string frames = "-1\n" + new string('=', 60).Replace("=", "Equals\n") + "F1\n" + new string('-', 40).Replace("-", "Minus\n") + "F1\n";
        Assert.AreEqual($"wire cube {Vector3.one * 20} at {Vector3.zero}, {Color.red}\n102\n0\n", Play(frames));
        Assert.HasCount(1, MonoBehaviour.Scene);
    }
}
