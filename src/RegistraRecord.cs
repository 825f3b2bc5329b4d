using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class RegistraRecord : MonoBehaviour
{
    private int vRecord;
    private int vRecordActual;
    public string vSceneSalir;

    public void Start()
    {}

    /// <summary>
    /// Saves the points counted in Conteo only when they are strictly greater than the stored best.
    /// The scene changes after the click sound ends.
    /// </summary>
    public IEnumerator OnMouseDown()
    {
        // On first run, 0 is stored as the best score.
        if (!PlayerPrefs.HasKey("Record"))
        {
            PlayerPrefs.SetInt("Record", this.vRecord);
            PlayerPrefs.Save();
        }
        else
        {
            this.vRecord = PlayerPrefs.GetInt("Record");
        }

        this.vRecordActual = Conteo.vConteo;
        if (this.vRecordActual > this.vRecord)
        {
            PlayerPrefs.SetInt("Record", this.vRecordActual);
            PlayerPrefs.Save();
        }
        this.audio.Play();
        yield return new WaitForSeconds(this.audio.clip.length);
        Application.LoadLevel(this.vSceneSalir);
    }
}
