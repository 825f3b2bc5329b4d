using UnityEngine;

/// <summary>
/// Shared click counter that PuntoAdicional raises.
/// </summary>
[System.Serializable]
public class Conteo : MonoBehaviour {
	public static int vConteo;
}
