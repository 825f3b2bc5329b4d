using UnityEngine;

/// <summary>
/// Shared click counter that PuntoAdicional raises and RegistraRecord saves as the record.
/// </summary>
[System.Serializable]
public class Conteo : MonoBehaviour {
	public static int vConteo;
}
