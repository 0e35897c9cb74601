/*
 * Sets the goalkeeper's uniform texture once at startup, choosing from the texture array by the
 * saved "CurrentPlayer" index.
 */
using UnityEngine;

public class GoalKeeeperUniform : MonoBehaviour {
    public Texture[] _UniformMetrials;
    public GameObject _GoalKeeprMesh;
    void Start() {
        Debug.Log(" cURRENT LAYER UNI="+_GoalKeeprMesh.GetComponent<SkinnedMeshRenderer>().materials[2].name);
        // The saved index must fall within the array, and the mesh needs at least three materials,
        // the third taking the texture.
        _GoalKeeprMesh.GetComponent<SkinnedMeshRenderer>().materials[2].mainTexture = _UniformMetrials[PlayerPrefs.GetInt("CurrentPlayer")];
    }

    void Update() {
    }
}
