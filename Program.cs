// The start: does Unity's part. It builds the scene and plays it, one frame for each line of standard input.
using UnityEngine;

public static class Program {
    public static void Main() {
        var game = new Game { AtomPrefab = new() { behaviour = new Atom() }, SFX = new() };
        MonoBehaviour.Scene = new() { game };
        game.Call("Start");
        game.Call("OnDrawGizmos");
        for (string line; (line = System.Console.ReadLine()) != null;) {
            (Input.Last, Input.Now) = (Input.Now, line);
            // Copies the scene first: an Update may instantiate or destroy, and changing the list
            // mid-loop would throw.
            foreach (var behaviour in MonoBehaviour.Scene.ToArray()) {
                behaviour.Call("Update");
            }
        }
    }
}
