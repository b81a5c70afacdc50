/*
 * Each atom starts at a random spot with a random opaque color, then jitters toward random
 * targets, taking a new one once within 0.25 units, scaled by the shared zoom.
 */
using UnityEngine;

public class Atom : MonoBehaviour {

    public SpriteRenderer Renderer;
    private Vector3 TargetPosition;
    private float DistanceToTarget { get { return Vector2.Distance(transform.position, TargetPosition); } }

    private void Awake() {
        transform.position = Game.RandomPosition;
        Renderer.color = new Color32((byte) Random.Range(0, 256), (byte) Random.Range(0, 256), (byte) Random.Range(0, 256), 255);
        transform.localScale = Vector3.one * Game.GameZoom;
    }


    private void Update() {
        if (DistanceToTarget < 0.25f) {
            TargetPosition = Game.RandomPosition;
        }
        transform.localScale = Vector3.one * Game.GameZoom;
        transform.position += new Vector3(Random.Range(-0.05f, 0.05f), Random.Range(-0.05f, 0.05f));
        // The step is the remaining gap times deltaTime, so the atom slows as it nears its target.
        transform.Translate((TargetPosition - transform.position) * Time.deltaTime);
    }

}
