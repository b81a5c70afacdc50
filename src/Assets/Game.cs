/*
 * Holding equals spawns atom clones under this object and holding minus destroys them, at rates
 * that grow with how long the key is held, while a stack tracks live clones. The scroll wheel
 * steps a static zoom exponent that atoms read for their scale, and audio volume and pitch follow
 * zoom and atom count.
 */
using UnityEngine;

using System.Linq;

public class Game : MonoBehaviour {

    public GameObject AtomPrefab;
    private float Timer = 0;
    public AudioSource SFX;
    public static float GameSize = 10f;
    private static int ZoomFactor = 0;
    public static Vector2 RandomPosition { get { return new Vector2(Random.Range(-GameSize, GameSize), Random.Range(-GameSize, GameSize)); } }
    /// <summary>
    /// Each scroll step doubles or halves the scale: ZoomFactor 2 gives 4, and -1 gives 0.5.
    /// </summary>
    public static float GameZoom { get { return Mathf.Pow(2, ZoomFactor); } }
    System.Collections.Generic.Stack<GameObject> Atoms = new System.Collections.Generic.Stack<GameObject>();
    private int ParticleCount { get { return Atoms.Count(); } }

    private void Start() => Application.targetFrameRate = 15;

    private void OnDrawGizmos() {
        Gizmos.color = Color.red;
        Gizmos.DrawWireCube(Vector3.zero, Vector3.one * 2 * GameSize);
    }

    private void Update() {
        if (Input.GetKeyDown(KeyCode.F1)) {
            Debug.Log(ParticleCount);
        }
        {
            SFX.volume = Mathf.Pow(1.5f, ZoomFactor);
            // The log base is ten times the sine of the count, so pitch jumps irregularly as atoms
            // are added or removed.
            float pitch = Mathf.Log(ParticleCount, Mathf.Sin(ParticleCount) * 10);
            SFX.pitch = pitch + Random.Range(-pitch / 10, pitch / 10);
        }
        float scroll = Input.GetAxisRaw("Mouse ScrollWheel");
        if (scroll > 0) {
            ZoomFactor++;
        } else if (scroll < 0) {
            ZoomFactor--;
        }
        if (Input.GetKey(KeyCode.Equals)) {
            Timer += Time.deltaTime;
            // Spawns ceil(Timer²/5) clones per frame: after 1 s held this gives 1, and after 5 s
            // it gives 5.
            for (int i = 0; i < Mathf.CeilToInt(Timer * Timer / 5); i++) {
                GameObject clone = Instantiate(AtomPrefab);
                clone.transform.SetParent(transform);
                Atoms.Push(clone);
            }
            // Returning here skips the minus handling, so holding both keys only spawns.
            return;
        } else if (Input.GetKeyUp(KeyCode.Equals)) {
            Timer = 0;
        }
        if (Input.GetKey(KeyCode.Minus)) {
            Timer += Time.deltaTime;
            // Removal grows five times faster than spawning: after 2 s held, 4 clones go per
            // frame.
            for (int i = 0; i < Mathf.CeilToInt(Timer * Timer); i++) {
                try {
                    Destroy(Atoms.Pop());
                } catch (System.InvalidOperationException) {
                    return;
                }
            }
        } else if (Input.GetKeyUp(KeyCode.Minus)) {
            Timer = 0;
        }
    }

}
